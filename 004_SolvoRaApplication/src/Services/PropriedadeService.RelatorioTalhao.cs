/*
 * Builds a report grid of a property's active child plots for a technician record, one row per
 * plot, with area, land value and crop formation cost and depreciation. It loads the plots with
 * their activity, history, cultures and property areas, then for each plot picks an apportionment
 * subgroup from the technician's activity. It sums that subgroup's apportioned costs for the plot
 * and combines them with the active culture's formation cost. Rows are sorted and wrapped in a
 * grid DTO.
 */
using SolvoRa.Application.Dtos.Propriedade;
using SolvoRa.Application.Dtos.Relatorios;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.Atividade;
using SolvoRa.Domain.Entities.Propriedade;
using SolvoRa.Domain.Entities.Talhao;
using SolvoRa.Domain.Entities.TabelasRateio;
using Mapster;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace SolvoRa.Application.Services
{
    public partial class PropriedadeService : IPropriedadeService
    {

        #region "Relatorios"

        public async Task<DxDataGridDto<RelIrTalhaoDto>> GetRelatorioTalhao(Guid idPropriedade)
        {
            try
            {
                // The technician record supplies both the property used in the plot filter and the
                // activity that drives the subgroup and branch choices below.
                var propriedadeTecnico = await _repository.GetPropriedadeTecnico(idPropriedade);
                List<RelIrTalhaoDto> lista = new List<RelIrTalhaoDto>();
                // Only child plots that are neither inactivated nor deleted are kept. If the
                // technician record has no property navigation, the filter matches no rows and the
                // result is an empty grid.
                var listTalhao = await _repository.Context.Set<Talhao>()
                                                    .Include(i => i.CodAtividadeNavigation)
                                                    .Include(i => i.HisTalhaoCodTalhaoNavigations)
                                                    .Include(i => i.TalhaoCulturas)
                                                    .Include(i => i.CodPropriedadeNavigation)
                                                        .ThenInclude(t => t.PropriedadeAreas)
                                                    .Where(w => propriedadeTecnico.CodPropriedadeNavigation != null
                                                                && w.CodPropriedade == propriedadeTecnico.CodPropriedadeNavigation.RowId
                                                                && w.CodTalhaoPai != null
                                                                && w.DatInativacao == null
                                                                && w.DatExclusao == null
                                                    )                                                    
                                                    .ToListAsync();
                foreach (var item in listTalhao)
                {

                    // Activation and inactivation start as the earliest history entry's dates by
                    // inclusion date, or their defaults when there is no history.
                    RelIrTalhaoDto model = new RelIrTalhaoDto()
                    {
                        DAT_ATIVACAO = item.HisTalhaoCodTalhaoNavigations.Distinct().OrderBy(o => o.DatInclusao).Select(s => s.DatAtivacao).FirstOrDefault(),
                        DAT_INATIVACAO = item.HisTalhaoCodTalhaoNavigations.Distinct().OrderBy(o => o.DatInclusao).Select(s => s.DatInativacao).FirstOrDefault()
                    };

                    // The subgroup id is chosen from the activity. An activity in neither list
                    // keeps Guid.Empty.
                    var subgrupoFormacaoRecuperacao = Guid.Empty;
                    if (propriedadeTecnico.CodAtividade == Atividade.CAFEICULTURA ||
                        propriedadeTecnico.CodAtividade == Atividade.FRUTICULTURA_PERENE ||
                        propriedadeTecnico.CodAtividade == Atividade.OLERICULTURA ||
                        propriedadeTecnico.CodAtividade == Atividade.AGRICULTURA_ANUAL ||
                        propriedadeTecnico.CodAtividade == Atividade.FLORICULTURA)
                        subgrupoFormacaoRecuperacao = Guid.Parse("C9BB8C48-1DBC-4CC4-88C6-2116EB1EE5B8");
                    else if (propriedadeTecnico.CodAtividade == Atividade.BOVINOCULTURA_DE_LEITE ||
                            propriedadeTecnico.CodAtividade == Atividade.BOVINOCULTURA_DE_CORTE ||
                            propriedadeTecnico.CodAtividade == Atividade.BOVINOCULTURA_DE_LEITE ||
                            propriedadeTecnico.CodAtividade == Atividade.OVINOCAPRINOCULTURA_DE_CORTE ||
                            propriedadeTecnico.CodAtividade == Atividade.AVICULTURA)
                        subgrupoFormacaoRecuperacao = Guid.Parse("867F4C47-9E13-437C-905A-2B8D43AB2542");

                    // All non-deleted apportionments of the subgroup are loaded into memory on
                    // every loop pass. Only their items for this plot are summed as quantity times
                    // unit price.
                    var costFormacao = _repository.Context.Set<Rateio>()
                                                            .Include(i => i.RateioItems)
                                                            .Include(i => i.CodItemNavigation)
                                                            .Where(w => w.DatExclusao == null
                                                                        && w.CodItemNavigation.CodSubGrupo == subgrupoFormacaoRecuperacao
                                                            )
                                                            .ToList()
                                                            .Sum(s => s.RateioItems.Where(w => w.CodTalhao == item.RowId).Sum(s1 => s1.NuQuantidade * s1.VlrUnitario)
                                                            );

                    model.NM_TALHAO = item.NmTalhao;
                    // Assigning these again replaces the history-derived dates with the plot's
                    // own.
                    model.DAT_ATIVACAO = item.DatAtivacao;
                    model.DAT_INATIVACAO = item.DatInativacao;
                    model.NM_ATIVIDADE = item.CodAtividadeNavigation?.NmAtividade;
                    model.NU_AREA_TOTAL = item.NuAreaTotal;
                    // Area is multiplied by the first bare-land value of the property's areas. A
                    // missing property navigation makes the result null.
                    model.VALOR_TOTAL = item.NuAreaTotal * item.CodPropriedadeNavigation?.PropriedadeAreas.Select(s => s.VlrTerraNua).Take(1).FirstOrDefault();
                    model.COD_ESTAGIO_TALHAO = item.CodEstagioTalhao;

                    // For coffee and perennial fruit, values are filled only when the plot has an
                    // active culture and is in the production stage. Other activities need only an
                    // active culture.
                    if (propriedadeTecnico.CodAtividade == Atividade.CAFEICULTURA ||
                        propriedadeTecnico.CodAtividade == Atividade.FRUTICULTURA_PERENE)
                    {
                        if (item.CULTURA_ATIVA != null && item.CodEstagioTalhao == Talhao.ESTAGIO_PRODUCAO)
                        {
                            // Per-area cost is the culture's formation cost plus the apportioned
                            // cost spread over the plot area. For example, a cost of 500, an area
                            // of 10 and 2000 apportioned give 500 + 200 = 700.
                            model.CUSTO_FORMACAO = item.CULTURA_ATIVA.VlrCustoFormacao + (costFormacao > 0 ? costFormacao / item.NuAreaTotal : 0);

                            // Plot total is area times the culture cost plus the whole apportioned
                            // amount. With the numbers above this is 5000 + 2000 = 7000.
                            model.CUSTO_FORMACAO_TALHAO = (item.NuAreaTotal * item.CULTURA_ATIVA.VlrCustoFormacao) + (costFormacao > 0 ? costFormacao : 0);
                            
                            model.VIDA_UTIL = item.CULTURA_ATIVA.VidaUtil;

                            // Depreciation is only set when useful life is positive, so 7000 over
                            // 10 gives 700. A null life fails the comparison and leaves
                            // depreciation unset.
                            if (model.VIDA_UTIL > 0)
                                model.DEPRECIACAO_LAVOURA = (model.CUSTO_FORMACAO_TALHAO ?? 0) / (model.VIDA_UTIL ?? 1);
                        }
                    }
                    else
                    {
                        if (item.CULTURA_ATIVA != null)
                        {
                            // The same formulas as the production branch, applied at any stage.
                            model.CUSTO_FORMACAO = item.CULTURA_ATIVA.VlrCustoFormacao + (costFormacao > 0 ? costFormacao / item.NuAreaTotal : 0);

                            model.CUSTO_FORMACAO_TALHAO = (item.NuAreaTotal * item.CULTURA_ATIVA.VlrCustoFormacao) + (costFormacao > 0 ? costFormacao : 0);

                            model.VIDA_UTIL = item.CULTURA_ATIVA.VidaUtil;

                            if (model.VIDA_UTIL > 0)
                                model.DEPRECIACAO_LAVOURA = (model.CUSTO_FORMACAO_TALHAO ?? 0) / (model.VIDA_UTIL ?? 1);
                        }
                    }
                    lista.Add(model);

                }

                DxDataGridDto<RelIrTalhaoDto> retorno = new DxDataGridDto<RelIrTalhaoDto>();
                // The data property is given a List so that the cast on the next line can append
                // to it.
                retorno.data = new List<RelIrTalhaoDto>();
                ((List<RelIrTalhaoDto>)retorno.data).AddRange(lista.OrderBy(o => o.NM_TALHAO).OrderBy(o => o.NM_ATIVIDADE));
                return retorno;
            }

            catch (Exception ex)
            {
                // The caller gets a plain Exception carrying only the message text. The original
                // exception type and stack are not attached.
                throw new Exception(ex.Message);
            }
        }             
        #endregion

    }
}
