/*
 * Builds a per-plot land-use report for one property and season. It resolves both, then loads that
 * season's inactivated crop records on the property's plots, optionally limited to one plot. It
 * folds them into one row per plot: occupied days are summed, and empty days are the season length
 * minus those days. A crop repeated on a plot is merged into one entry whose days and season share
 * accumulate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using SolvoRa.Application.Dtos.Relatorios;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.Propriedade;
using SolvoRa.Domain.Entities.Talhao;

namespace SolvoRa.Application.Services
{
    internal partial class RelatoriosService : IRelatoriosService
    {
        public async Task<List<RelatorioUsoAreaDto>> GetRelatorioUsoArea(Guid codPropriedade, Guid codSafra, Guid? codTalhao)
        {
            try
            {
                var propriedade = await _repository.Context.Set<Propriedade>()
                    .FirstOrDefaultAsync(x => x.RowId == codPropriedade) ?? throw new Exception("Propriedade não encontrada!");

                var safra = await _repository.Context.Set<Safra>().FirstOrDefaultAsync(w => w.RowId == codSafra) ?? throw new Exception("Safra não encontrada!");

                List<RelatorioUsoAreaDto> retorno = new();
                // Whole days between the season's start and end, e.g. Jan 1 to Apr 11 gives 100. A
                // zero length makes the decimal division below throw DivideByZeroException.
                int totalDays = (safra.DatFinal - safra.DatInicial).Days;

                // Only records that are not deleted and have both a crop order and an inactivation
                // date are kept, so every occupation counted is a closed interval.
                var data = await _repository.Context.Set<TalhaoCultura>()
                                            .Where(w =>
                                                (codTalhao == null || codTalhao == w.CodTalhao) &&
                                                w.CodTalhao != null &&
                                                 w.CodTalhaoNavigation.CodPropriedade == propriedade.RowId &&
                                                 w.OrdemCultura != null &&
                                                 w.DatInativacao != null &&
                                                 w.CodSafra == codSafra &&
                                                 w.DatExclusao == null)
                                            .Include(i => i.CodTalhaoNavigation)
                                            .Include(i => i.CodCulturaNavigation)
                                            .ToListAsync();

                foreach (var tCultura in data)
                {
                    // Linear search in the result list finds the plot's row if an earlier record
                    // already created it.
                    var talhaoAux = retorno.FirstOrDefault(w => w.COD_TALHAO == tCultura.CodTalhao);
                    // GetValueOrDefault never falls back here, because the query kept only
                    // non-null inactivation dates.
                    var data_ocupacao = (tCultura.DatInativacao.GetValueOrDefault() - tCultura.DatAtivacao).Days;
                    var cultura = new OcupacaoCulturaDto()
                    {
                        COD_CULTURA = tCultura.CodCultura ?? Guid.Empty,
                        DIAS_OCUPACAO = data_ocupacao,
                        NM_CULTURA = tCultura.CodCulturaNavigation?.NmCultura,
                        PORCENTAGEM_OCUPACAO = (float)((decimal)data_ocupacao / (decimal)totalDays),
                        ORDEM_CULTURA = tCultura.OrdemCultura ?? 0
                    };

                    if(talhaoAux == null)
                    {
                        retorno.Add(new()
                        {
                            COD_TALHAO = tCultura.CodTalhao ?? Guid.Empty,
                            DIAS_OCUPACAO_TOTAL = data_ocupacao,
                            NM_TALHAO = tCultura.CodTalhaoNavigation?.NmTalhao,
                            NU_AREA = tCultura.CodTalhaoNavigation.NuAreaTotal,
                            DIAS_SAFRA = totalDays,
                            DIAS_VAZIO = totalDays - data_ocupacao,
                            CULTURAS = { cultura }
                        });
                    }
                    else
                    {
                        // Empty days shrink by each later record, e.g. 100 - 60 - 30 leaves 10;
                        // overlapping records can drive it below zero.
                        talhaoAux.DIAS_OCUPACAO_TOTAL = talhaoAux.DIAS_OCUPACAO_TOTAL + data_ocupacao;
                        talhaoAux.DIAS_VAZIO = talhaoAux.DIAS_VAZIO - data_ocupacao;
                        var culturaAux = talhaoAux!.CULTURAS.FirstOrDefault(w => w.COD_CULTURA == cultura.COD_CULTURA);
                        if(culturaAux != null)
                        {
                            culturaAux.PORCENTAGEM_OCUPACAO = culturaAux.PORCENTAGEM_OCUPACAO + cultura.PORCENTAGEM_OCUPACAO;
                            culturaAux.DIAS_OCUPACAO = culturaAux.DIAS_OCUPACAO + cultura.DIAS_OCUPACAO;
                            // This is true when the repeated crop has the same order as the merged
                            // entry; each new repeat overwrites the previous result.
                            culturaAux.FLG_INCONSISTENCIA = cultura.ORDEM_CULTURA == culturaAux.ORDEM_CULTURA;
                        }
                        else
                        {
                            talhaoAux.CULTURAS.Add(cultura);
                        }
                    }
                }
                // Plots without matching records do not appear, and no matches yields an empty
                // list.
                return retorno;
            }
            catch (Exception ex)
            {
                // Only the message survives; the original exception type and stack trace are not
                // kept.
                throw new Exception(ex.Message);
            }
        }
    }
}
