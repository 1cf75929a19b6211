/*
 * Builds a property's income report for a date range: one entry per item, each with a per-month
 * list of the quantity sold (COMERCIALIZADO) and consumed (CONSUMIDO). The first pass reads
 * visit-column values whose column has one fixed type and whose item's group has category "R", and
 * creates or adds to each item's months. The second pass loads the same visits, reads their
 * production-income indicators, and adds consumed quantities to existing entries or creates new
 * ones. Both passes share listReturn, so the sold pass must run first for consumed values to merge
 * into its entries. The result is sorted by item name.
 */
using SolvoRa.Application.Dtos.Visita;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities;
using SolvoRa.Domain.Entities.Common;
using Microsoft.EntityFrameworkCore;

namespace SolvoRa.Application.Services
{
    public partial class VisitaService : IVisitaService
    {
        /// <summary>
        /// Passes its arguments unchanged to GetReportIndicadorProducaoRendaAsync and returns the
        /// same task.
        /// </summary>
        public Task<List<RelIndicadorProducaoRendaReturnDto>> GetRelatorioProducaoRenda(Guid idPropriedade, DateTime dataInicial, DateTime dataFinal) =>
            GetReportIndicadorProducaoRendaAsync(idPropriedade, dataInicial, dataFinal);

        /// <summary>
        /// Both range ends are compared as full DateTime values, so a visit on the last day is left
        /// out if its time is later than dataFinal's time.
        /// </summary>
        public async Task<List<RelIndicadorProducaoRendaReturnDto>> GetReportIndicadorProducaoRendaAsync(Guid idPropriedade, DateTime dataInicial, DateTime dataFinal)
        {
            var listReturn = new List<RelIndicadorProducaoRendaReturnDto>();

            // Loads all matching rows at once without tracking. The navigations are included
            // because the loop below reads the visit date, item name and unit symbol from them.
            // Deleted rows, columns, visits and items are left out.
            var entity = await _visitaColunaRepository.Entity
                .AsNoTracking()
                .Include(i => i.CodColunaNavigation)
                .Include(i => i.CodVisitaNavigation)
                .Include(i => i.CodItemNavigation).ThenInclude(ti => ti.CodUnidadeMedidaNavigation)
                .Include(i => i.CodItemNavigation).ThenInclude(ti => ti.CodSubGrupoNavigation).ThenInclude(sg => sg.CodGrupoNavigation)
                .Where(w =>
                    w.DatExclusao == null &&
                    w.CodColunaNavigation != null &&
                    w.CodColunaNavigation.DatExclusao == null &&
                    w.CodColunaNavigation.CodTipoColuna == Guid.Parse("9A56B01E-454E-4BA9-9C6E-2A32089EDC28") &&
                    w.CodVisitaNavigation != null &&
                    w.CodVisitaNavigation.DatExclusao == null &&
                    w.CodVisitaNavigation.CodPropriedade == idPropriedade &&
                    w.CodVisitaNavigation.DatReferencia >= dataInicial &&
                    w.CodVisitaNavigation.DatReferencia <= dataFinal &&
                    w.CodItemNavigation != null &&
                    w.CodItemNavigation.DatExclusao == null &&
                    w.CodItemNavigation.CodSubGrupoNavigation != null &&
                    w.CodItemNavigation.CodSubGrupoNavigation.CodGrupoNavigation != null &&
                    w.CodItemNavigation.CodSubGrupoNavigation.CodGrupoNavigation.CoCategoria == "R")
                .ToListAsync();

            foreach (var item in entity)
            {
                // Items are matched by CodItem with a linear search of the list built so far, so
                // each item has at most one entry.
                var itemReturn = listReturn.FirstOrDefault(f => f.COD_ITEM == item.CodItem);
                if (itemReturn is null)
                {
                    // The month list starts from dataInicial's own day. AddMonths keeps that day,
                    // or clamps it to a shorter month's end, and the loop compares only year and
                    // month.
                    var dataCorrente = dataInicial;

                    var periodo = new List<RelIndicadorProducaoRendaReturnDto.PERIODOS>();
                    // Builds one column per month from dataInicial to dataFinal inclusive. For
                    // example, 15/01 to 15/03 and 15/01 to 10/03 both give 01, 02 and 03. If
                    // dataInicial is after dataFinal, the list is empty.
                    while (dataInicial <= dataFinal && dataCorrente.Year * 12 + dataCorrente.Month <= dataFinal.Year * 12 + dataFinal.Month)
                    {
                        var periodoMes = new RelIndicadorProducaoRendaReturnDto.PERIODOS()
                        {
                            DAT_REFERENCIA = dataCorrente.ToString("MM/yyyy"),
                            COMERCIALIZADO = item.CodVisitaNavigation.DatReferencia!.Value.ToString("MM/yyyy") == dataCorrente.ToString("MM/yyyy") ? item.NumValor : 0,
                            CONSUMIDO = 0
                        };

                        periodo.Add(periodoMes);

                        dataCorrente = dataCorrente.AddMonths(1);
                    }

                    listReturn.Add(new RelIndicadorProducaoRendaReturnDto
                    {
                        COD_ITEM = item.CodItem,
                        NM_ITEM = item.CodItemNavigation != null ? item.CodItemNavigation.NmItem : string.Empty,
                        UNIDADE = item.CodItemNavigation != null && item.CodItemNavigation.CodUnidadeMedidaNavigation != null ? item.CodItemNavigation.CodUnidadeMedidaNavigation.DsSimbolo : string.Empty,
                        PERIODO = periodo
                    });
                }
                else
                {
                    // The lookup compares the "MM/yyyy" text, so any day within the month matches
                    // here, as in the month test used when the item's entry is first built.
                    var coluna = itemReturn.PERIODO.FirstOrDefault(f => f.DAT_REFERENCIA == item.CodVisitaNavigation.DatReferencia!.Value.ToString("MM/yyyy"));
                    // Each visit date lies in the range, so its month is normally in the list. A
                    // null result skips the value.
                    if (coluna != null)
                    {
                        // Later visit rows for the same item and month add to the stored value,
                        // so every row counts for that month.
                        coluna.COMERCIALIZADO += item.NumValor;
                    }
                }
            }

            // Visits are selected with the same property, deletion and range rules as the first
            // query. They are not limited to visits that have sold rows.
            var entityVisita = await _repository.Entity
                .AsNoTracking()
                .Where(w =>
                    w.DatExclusao == null &&
                    w.CodPropriedade == idPropriedade &&
                    w.DatReferencia >= dataInicial &&
                    w.DatReferencia <= dataFinal)
                .ToListAsync();
            foreach (var visita in entityVisita)
            {
                // One query runs per visit, reading that visit's non-deleted indicator rows.
                var entityIndicadorProducaoRenda = await _visitaIndicadorProducaoRendaRepository.Entity
                    .AsNoTracking()
                    .Where(w =>
                        w.DatExclusao == null &&
                        w.CodVisita == visita.RowId)
                    .ToListAsync();

                foreach (var indicador in entityIndicadorProducaoRenda)
                {
                    // A match here may be an entry made in the first pass or one made earlier in
                    // this loop. In either case the consumed amount is added below instead of
                    // creating a second entry.
                    var itemReturn = listReturn.FirstOrDefault(f => f.COD_ITEM == indicador.CodItem);
                    if (itemReturn is null)
                    {
                        // An item missing from the report is loaded on its own, with the same
                        // category "R" and not-deleted rules the first query used. If none is
                        // found, the indicator is skipped.
                        var itemNavigation = await _repository.Context.Set<Item>()
                            .AsNoTracking()
                            .Include(i => i.CodUnidadeMedidaNavigation)
                            .Include(i => i.CodSubGrupoNavigation).ThenInclude(sg => sg.CodGrupoNavigation)
                            .FirstOrDefaultAsync(f =>
                                f.RowId == indicador.CodItem &&
                                f.DatExclusao == null &&
                                f.CodSubGrupoNavigation != null &&
                                f.CodSubGrupoNavigation.CodGrupoNavigation != null &&
                                f.CodSubGrupoNavigation.CodGrupoNavigation.CoCategoria == "R");

                        if (itemNavigation is not null)
                        {
                            var dataCorrente = dataInicial;

                            var periodo = new List<RelIndicadorProducaoRendaReturnDto.PERIODOS>();
                            // This builds the same month list as the first pass. Sold is zero for
                            // every month, and consumed is set only in the visit's month.
                            while (dataInicial <= dataFinal && dataCorrente.Year * 12 + dataCorrente.Month <= dataFinal.Year * 12 + dataFinal.Month)
                            {
                                var periodoMes = new RelIndicadorProducaoRendaReturnDto.PERIODOS()
                                {
                                    DAT_REFERENCIA = dataCorrente.ToString("MM/yyyy"),
                                    COMERCIALIZADO = 0,
                                    CONSUMIDO = dataCorrente.ToString("MM/yyyy") == visita.DatReferencia!.Value.ToString("MM/yyyy") ? indicador.NumConsumido : 0
                                };

                                periodo.Add(periodoMes);

                                dataCorrente = dataCorrente.AddMonths(1);
                            }
                            listReturn.Add(new RelIndicadorProducaoRendaReturnDto
                            {
                                COD_ITEM = indicador.CodItem,
                                NM_ITEM = itemNavigation.NmItem,
                                UNIDADE = itemNavigation.CodUnidadeMedidaNavigation != null && itemNavigation.CodUnidadeMedidaNavigation.DsSimbolo != null ? itemNavigation.CodUnidadeMedidaNavigation.DsSimbolo : string.Empty,
                                PERIODO = periodo
                            });
                        }
                    }
                    else
                    {
                        // The visit month text is formatted the same way as DAT_REFERENCIA. The
                        // culture's date separator therefore affects both sides equally.
                        var periodo = itemReturn.PERIODO.FirstOrDefault(f => f.DAT_REFERENCIA == visita.DatReferencia!.Value.ToString("MM/yyyy"));
                        if (periodo != null)
                        {
                            // Like the sold quantity, this accumulates. Several visits or
                            // indicators in the same month are all added together.
                            periodo.CONSUMIDO += indicador.NumConsumido;
                        }
                    }
                }
            }

            // OrderBy is stable, so items with the same name keep the order in which they were
            // added. A null name sorts before all other names.
            var response = listReturn.OrderBy(o => o.NM_ITEM).ToList();
            return response;
        }
    }
}
