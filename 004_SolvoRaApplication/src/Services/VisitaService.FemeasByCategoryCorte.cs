/*
 * Builds the beef-herd head counts for one visit across ten animal categories, male and female
 * alike, and only reads data. GetFemeasByCategoryCorte resolves the property id through the
 * repository and loads the live visit. It then pulls two lists of lot movements for that property
 * into memory: those in the visit's reference month and those dated before the visit. Each
 * category total is computed in memory from these two lists, so no extra query runs per category.
 * The result is paired with the keys of any indicator record already saved for the visit, and rows
 * with a non-null DatExclusao are ignored throughout.
 */
using SolvoRa.Application.Dtos.Visita;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.ProdutivoBovinoCorte;
using SolvoRa.Domain.Entities.ProdutivoBovinoLeite;
using Microsoft.EntityFrameworkCore;

namespace SolvoRa.Application.Services
{
    public partial class VisitaService : IVisitaService
    {

        /// <summary>
        /// id is the visit's RowId. The method throws if no live visit has that id. A property id
        /// that matches no lot gives empty movement lists and a count of 0 in every category,
        /// without an error. Each of the ten counts picks its rule independently: if the month
        /// holds reprodutores movements of 3 and 2 but none for rufiões, NU_REPRODUTORES is 5 while
        /// NU_RUFIOES falls back to the earlier records.
        /// </summary>
        public async Task<VisitaIndicadoresCorteDto> GetFemeasByCategoryCorte(Guid id, Guid propriedadeId)
        {
            // The incoming id is replaced by what GetPropriedadeTecnicoId returns. Every lot
            // filter below compares against that returned value, not the caller's original
            // argument.
            propriedadeId = await _repository.GetPropriedadeTecnicoId(propriedadeId);

            // Soft-deleted visits count as missing. The visit supplies the reference year and
            // month for the first movement query and the DatReferencia cutoff for the second, so
            // this lookup must finish before either query runs.
            var visita = await _repository.Context
                .Set<Visita>()
                .FirstOrDefaultAsync(f => f.RowId == id && f.DatExclusao == null)
                ?? throw new Exception("Visita não foi encontrada!");

            // A movement qualifies only when the movement and its lot are both live and the lot
            // belongs to the property. Include brings each lot along so the in-memory filters
            // below can read CodCorteAnimalCategoria, which sits on the lot, not on the movement.
            // Year and month are compared separately, so a movement on any day of the reference
            // month matches. The second query works differently: it ignores the month and takes
            // every movement strictly before the visit's DatReferencia, so a movement dated
            // exactly on that value is left out of the fallback.
            var movimentacoesCorte = await _repository.Context.Set<CorteAnimalMovimentacao>()
                .Include(i => i.CodCorteLoteNavigation)
                .Where(w => w.DatExclusao == null
                    && w.CodCorteLoteNavigation.DatExclusao == null
                    && w.CodCorteLoteNavigation.CodPropriedade == propriedadeId
                    && w.DatReferencia.Year == visita.NumAnoReferencia
                    && w.DatReferencia.Month == visita.NumMesReferencia)
                .ToListAsync();

            // Sorting newest first is what lets First in the fallback pick each lot's latest
            // earlier count. Without the ordering the fallback would take an arbitrary earlier
            // row of each lot. If no earlier row exists for a category, the sum is 0.
            var movimentacaoUltimaRef = await _repository.Context.Set<CorteAnimalMovimentacao>()
                .Include(i => i.CodCorteLoteNavigation)
                .Where(w => w.DatExclusao == null
                    && w.CodCorteLoteNavigation.DatExclusao == null
                    && w.CodCorteLoteNavigation.CodPropriedade == propriedadeId
                    && w.DatReferencia < visita.DatReferencia)
                .OrderByDescending(o => o.DatReferencia)
                .ToListAsync();

            // This is fetched before the counts but used only at the end. It is null when no live
            // indicator has been saved for this visit.
            var indicadorCorte = await _repository.Context.Set<VisitaIndicadorCorte>()
                .Where(w => w.CodVisita == id && w.DatExclusao == null)
                .FirstOrDefaultAsync();

            // Each category uses one of two rules. If any movement falls in the visit's month, the
            // count is the sum of NU_QTD_TOTAL over all of that month's movements. Otherwise it is
            // the sum over the category's lots of the NU_QTD_TOTAL of each lot's most recent
            // earlier movement. Example: two lots of matrizes with 40 and 25 in the month give 65.
            // With none in the month and one lot's earlier records of 30 then 35, the result is
            // 35, the later one, not 65; a second lot whose latest earlier record is 20 makes 55.
            var retorno = new VisitaIndicadoresCorteDto()
            {
                NU_REPRODUTORES = movimentacoesCorte.Where(w => w.CodCorteLoteNavigation.CodCorteAnimalCategoria == CorteAnimalCategoria.M_REPRODUTORES).Count() > 0 ?
                                    movimentacoesCorte.Where(w => w.CodCorteLoteNavigation.CodCorteAnimalCategoria == CorteAnimalCategoria.M_REPRODUTORES)
                                        .Sum(s => s.NU_QTD_TOTAL)
                                    :
                                    movimentacaoUltimaRef.Where(w => w.CodCorteLoteNavigation.CodCorteAnimalCategoria == CorteAnimalCategoria.M_REPRODUTORES)
                                                         .GroupBy(g => g.CodCorteLote)
                                                         .Sum(g => g.First().NU_QTD_TOTAL),

                NU_RUFIOES = movimentacoesCorte.Where(w => w.CodCorteLoteNavigation.CodCorteAnimalCategoria == CorteAnimalCategoria.M_RUFIOES).Count() > 0 ?
                                    movimentacoesCorte.Where(w => w.CodCorteLoteNavigation.CodCorteAnimalCategoria == CorteAnimalCategoria.M_RUFIOES)
                                        .Sum(s => s.NU_QTD_TOTAL)
                                    :
                                    movimentacaoUltimaRef.Where(w => w.CodCorteLoteNavigation.CodCorteAnimalCategoria == CorteAnimalCategoria.M_RUFIOES)
                                                         .GroupBy(g => g.CodCorteLote)
                                                         .Sum(g => g.First().NU_QTD_TOTAL),

                NU_MATRIZES = movimentacoesCorte.Where(w => w.CodCorteLoteNavigation.CodCorteAnimalCategoria == CorteAnimalCategoria.F_MATRIZES).Count() > 0 ?
                                    movimentacoesCorte.Where(w => w.CodCorteLoteNavigation.CodCorteAnimalCategoria == CorteAnimalCategoria.F_MATRIZES)
                                        .Sum(s => s.NU_QTD_TOTAL)
                                    :
                                    movimentacaoUltimaRef.Where(w => w.CodCorteLoteNavigation.CodCorteAnimalCategoria == CorteAnimalCategoria.F_MATRIZES)
                                                         .GroupBy(g => g.CodCorteLote)
                                                         .Sum(g => g.First().NU_QTD_TOTAL),

                NU_FEMEAS_ALEITAMENTO = movimentacoesCorte.Where(w => w.CodCorteLoteNavigation.CodCorteAnimalCategoria == CorteAnimalCategoria.F_FEMEAS_ALEITAMENTO).Count() > 0 ?
                                            movimentacoesCorte.Where(w => w.CodCorteLoteNavigation.CodCorteAnimalCategoria == CorteAnimalCategoria.F_FEMEAS_ALEITAMENTO)
                                                .Sum(s => s.NU_QTD_TOTAL)
                                            :
                                            movimentacaoUltimaRef.Where(w => w.CodCorteLoteNavigation.CodCorteAnimalCategoria == CorteAnimalCategoria.F_FEMEAS_ALEITAMENTO)
                                                                 .GroupBy(g => g.CodCorteLote)
                                                                 .Sum(g => g.First().NU_QTD_TOTAL),

                NU_FEMEAS_RECRIA = movimentacoesCorte.Where(w => w.CodCorteLoteNavigation.CodCorteAnimalCategoria == CorteAnimalCategoria.F_FEMEAS_RECRIA).Count() > 0 ?
                                            movimentacoesCorte.Where(w => w.CodCorteLoteNavigation.CodCorteAnimalCategoria == CorteAnimalCategoria.F_FEMEAS_RECRIA)
                                                .Sum(s => s.NU_QTD_TOTAL)
                                            :
                                            movimentacaoUltimaRef.Where(w => w.CodCorteLoteNavigation.CodCorteAnimalCategoria == CorteAnimalCategoria.F_FEMEAS_RECRIA)
                                                                 .GroupBy(g => g.CodCorteLote)
                                                                 .Sum(g => g.First().NU_QTD_TOTAL),

                NU_FEMEAS_TERMINACAO = movimentacoesCorte.Where(w => w.CodCorteLoteNavigation.CodCorteAnimalCategoria == CorteAnimalCategoria.F_FEMEAS_TERMINACAO).Count() > 0 ?
                                            movimentacoesCorte.Where(w => w.CodCorteLoteNavigation.CodCorteAnimalCategoria == CorteAnimalCategoria.F_FEMEAS_TERMINACAO)
                                                .Sum(s => s.NU_QTD_TOTAL)
                                            :
                                            movimentacaoUltimaRef.Where(w => w.CodCorteLoteNavigation.CodCorteAnimalCategoria == CorteAnimalCategoria.F_FEMEAS_TERMINACAO)
                                                                 .GroupBy(g => g.CodCorteLote)
                                                                 .Sum(g => g.First().NU_QTD_TOTAL),

                NU_MACHOS_ALEITAMENTO = movimentacoesCorte.Where(w => w.CodCorteLoteNavigation.CodCorteAnimalCategoria == CorteAnimalCategoria.M_MACHOS_ALEITAMENTO).Count() > 0 ?
                                            movimentacoesCorte.Where(w => w.CodCorteLoteNavigation.CodCorteAnimalCategoria == CorteAnimalCategoria.M_MACHOS_ALEITAMENTO)
                                                .Sum(s => s.NU_QTD_TOTAL)
                                            :
                                            movimentacaoUltimaRef.Where(w => w.CodCorteLoteNavigation.CodCorteAnimalCategoria == CorteAnimalCategoria.M_MACHOS_ALEITAMENTO)
                                                                 .GroupBy(g => g.CodCorteLote)
                                                                 .Sum(g => g.First().NU_QTD_TOTAL),

                NU_MACHOS_RECRIA = movimentacoesCorte.Where(w => w.CodCorteLoteNavigation.CodCorteAnimalCategoria == CorteAnimalCategoria.M_MACHOS_RECRIA).Count() > 0 ?
                                            movimentacoesCorte.Where(w => w.CodCorteLoteNavigation.CodCorteAnimalCategoria == CorteAnimalCategoria.M_MACHOS_RECRIA)
                                                .Sum(s => s.NU_QTD_TOTAL)
                                            :
                                            movimentacaoUltimaRef.Where(w => w.CodCorteLoteNavigation.CodCorteAnimalCategoria == CorteAnimalCategoria.M_MACHOS_RECRIA)
                                                                 .GroupBy(g => g.CodCorteLote)
                                                                 .Sum(g => g.First().NU_QTD_TOTAL),

                NU_MACHOS_TERMINACAO = movimentacoesCorte.Where(w => w.CodCorteLoteNavigation.CodCorteAnimalCategoria == CorteAnimalCategoria.M_MACHOS_TERMINACAO).Count() > 0 ?
                                            movimentacoesCorte.Where(w => w.CodCorteLoteNavigation.CodCorteAnimalCategoria == CorteAnimalCategoria.M_MACHOS_TERMINACAO)
                                                .Sum(s => s.NU_QTD_TOTAL)
                                            :
                                            movimentacaoUltimaRef.Where(w => w.CodCorteLoteNavigation.CodCorteAnimalCategoria == CorteAnimalCategoria.M_MACHOS_TERMINACAO)
                                                                 .GroupBy(g => g.CodCorteLote)
                                                                 .Sum(g => g.First().NU_QTD_TOTAL),

                NU_DOADORAS = movimentacoesCorte.Where(w => w.CodCorteLoteNavigation.CodCorteAnimalCategoria == CorteAnimalCategoria.F_DOADORAS).Count() > 0 ?
                                            movimentacoesCorte.Where(w => w.CodCorteLoteNavigation.CodCorteAnimalCategoria == CorteAnimalCategoria.F_DOADORAS)
                                                .Sum(s => s.NU_QTD_TOTAL)
                                            :
                                            movimentacaoUltimaRef.Where(w => w.CodCorteLoteNavigation.CodCorteAnimalCategoria == CorteAnimalCategoria.F_DOADORAS)
                                                                 .GroupBy(g => g.CodCorteLote)
                                                                 .Sum(g => g.First().NU_QTD_TOTAL),
            };

            // This runs a second query with the same filter as indicadorCorte. It is therefore
            // true exactly when indicadorCorte was found, unless the table changed between the two
            // calls.
            retorno.VISITA_INDICADOR_SALVA = await _repository.Context.Set<VisitaIndicadorCorte>().Where(w => w.CodVisita == id && w.DatExclusao == null).AnyAsync();

            // With no saved indicator, RowId becomes Guid.Empty rather than null. Otherwise it
            // carries the saved indicator's RowId.
            retorno.RowId = indicadorCorte != null ? indicadorCorte?.RowId : Guid.Empty;
            // This stays null when no indicator is saved, because the null-conditional access
            // yields null on a null indicadorCorte. Otherwise it is the saved record's key.
            retorno.COD_VISITA_INDICADOR_CORTE = indicadorCorte?.CodVisitaIndicadorCorte;

            // The counts are recomputed from movements on every call. They are never compared
            // with, or written to, any saved indicator.
            return retorno;
        }
    }
}
