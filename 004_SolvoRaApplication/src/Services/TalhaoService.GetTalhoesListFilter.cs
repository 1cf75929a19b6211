/*
 * Builds the filtered list of child plots (those with a parent plot) for one property and
 * activity. It first loads the matching entities from the database without tracking, then works
 * out status flags, the active culture's costs and launch dependencies in memory. Finally it sorts
 * the plots and maps them to DTOs with Mapster.
 */
using SolvoRa.Application.Dtos;
using SolvoRa.Application.Dtos.Talhao;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.Talhao;
using Mapster;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace SolvoRa.Application.Services
{
    public partial class TalhaoService : ITalhaoService
    {
        public async Task<List<TalhaoFilterReturnDto>> GetTalhoesListFilterAsync(Guid codPropriedade, Guid codAtividade, bool incluirInativos, Guid? codArea)
        {
            var atividade = await _atividadeRepository.GetById(codAtividade);

            // The Include chains load irrigation type, cultures with their culture entity, stage
            // and activity in the same query, so the later loop can read them without further
            // loads.
            var query = _talhaoRepository.Entity
                .AsNoTracking()
                .Include(x => x.CodTipoIrrigacaoNavigation)
                .Include(x => x.TalhaoCulturas).ThenInclude(x => x.CodCulturaNavigation)
                .Include(x => x.CodEstagioTalhaoNavigation)
                .Include(x => x.CodAtividadeNavigation)
                .Where(w =>
                        w.CodPropriedade == codPropriedade &&
                        w.CodAtividade == codAtividade &&
                        w.CodTalhaoPai != null
                );


            // Soft-deleted plots are always left out; the inactive filter below only removes plots
            // that are not flagged active.
            query = query.Where(w => w.DatExclusao == null);

            if (!incluirInativos)
                query = query.Where(w => w.FlgAtivo == true);

            var areas = await query.ToListAsync();
            var dtAtual = BrasiliaTime.Now;

            // Only an empty Guid triggers this, so a null codArea leaves Disabled as loaded.
            if (codArea == Guid.Empty)
            {
                foreach (var item in areas)
                {
                    item.Disabled = false;

                    if (item.DatInativacao != null)
                    {
                        // A plot is disabled only once its inactivation moment has already passed;
                        // a future date keeps it enabled.
                        if (item.DatInativacao < dtAtual)
                            item.Disabled = true;
                    }

                }
            }



            //Chama a function para buscar o custo
            var hrsId = atividade.FlgTipoAtividade == "P" ? new Guid("867F4C47-9E13-437C-905A-2B8D43AB2542") : new Guid("C9BB8C48-1DBC-4CC4-88C6-2116EB1EE5B8");
            foreach (var item in areas)
            {
                // Unlike Disabled, this runs for every codArea; a null DatInativacao compares as
                // false, so plots never inactivated get Ativo true.
                item.Ativo = !(item.DatInativacao < dtAtual);




                // Encontra a cultura ativa
                if (item.TalhaoCulturas != null && item.TalhaoCulturas.Count > 0)
                {
                    // The first culture in collection order that is not inactivated and not
                    // flagged secondary counts as the active one.
                    var culturaAtiva = item.TalhaoCulturas
                    ?.FirstOrDefault(x =>
                        x.DatInativacao == null &&
                        (x.FlgCulturaSecundaria == false || x.FlgCulturaSecundaria == null));

                    if (culturaAtiva != null)
                    {
                        culturaAtiva.NmSafraCultura = culturaAtiva.CodCulturaNavigation?.NmCultura;
                        // The cost lookup is awaited inside the loop, so it runs one plot at a
                        // time.
                        culturaAtiva.VlrCustoSubgrupo = await this.GetCustoSubgrupoAsync(hrsId, item);

                        // The subgroup cost is spread per unit of area. For example, 1000 over 4
                        // area plus 50 formation cost gives 300. A zero area skips the division.
                        if (item.NuAreaTotal > 0m)
                            culturaAtiva.VlrCustoTotal = culturaAtiva.VlrCustoSubgrupo / item.NuAreaTotal + (culturaAtiva.VlrCustoFormacao ?? 0);
                        else
                            culturaAtiva.VlrCustoTotal = culturaAtiva.VlrCustoFormacao ?? 0;
                    }

                    // A culture with a null code is listed as the default Guid.
                    item.CULTURA_ATIVA2 = item.TalhaoCulturas?.Where(x => x.DatInativacao == null && (!x.FlgCulturaSecundaria.HasValue || x.FlgCulturaSecundaria.Value == false)).Select(s => s.CodCultura.GetValueOrDefault()).ToList();
                }
                if (item.DatAtivacao != null)
                {
                    item.DependenciasComLancamento = this.TemLancamentosParaTalhoes(item.RowId, item.DatAtivacao.Value);
                }
            }

            // Mapster copies the computed flags and cost values into the returned DTOs.
            var result = areas.OrderBy(t => t.CodTalhao).Adapt<List<TalhaoFilterReturnDto>>();

            return result;
        }
    }
}
