/*
 * Reads and saves per-visit production and income indicators, plus one beekeeping indicator record
 * per visit. The production read lists the non-deleted items of three production subgroups. For
 * each item it pairs one visit column value with the stored consumed amount, and reports produced
 * as their sum. The production save matches each posted row by RowId, updating or inserting it,
 * and writes all rows in one transaction. The beekeeping pair reads a record by visit and upserts
 * it by RowId inside a transaction.
 */
using SolvoRa.Application.Dtos.Apicultura;
using SolvoRa.Application.Dtos.Common;
using SolvoRa.Application.Dtos.Propriedade;
using SolvoRa.Application.Dtos.Rateio;
using SolvoRa.Application.Dtos.Visita;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.Apicultura;
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.Propriedade;
using SolvoRa.Domain.Entities.ProdutivoBovinoCorte;
using SolvoRa.Domain.Entities.TabelasRateio;
using Mapster;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using System.Transactions;

namespace SolvoRa.Application.Services
{
    public partial class VisitaService : IVisitaService
    {
        /// <summary>
        /// Runs two further queries per item, so round trips grow with the item count. Example:
        /// column value 30 and consumed 5 give NumValor 30, NumConsumido 5 and NumProduzido 35. An
        /// item with no stored indicator gets RowId Guid.Empty. The save method looks rows up by
        /// that id, so such a row is inserted there.
        /// </summary>
        public async Task<List<VisitaIndicadoresProducaoRendaReturnDto>> GetIncadoresProducaoRendaByVisita(Guid idVisita)
        {
            // Items with DatExclusao set are left out. Sorting by name fixes the order of the
            // returned list.
            var items = await _repository.Context.Set<Item>().AsNoTracking()
                    .Include(i => i.CodUnidadeMedidaNavigation)
                    .Where(w => w.DatExclusao == null
                    && (w.CodSubGrupo == SubGrupo.SG_PRODUCAOVEGETAL || w.CodSubGrupo == SubGrupo.SG_PRODUCAOANIMAL || w.CodSubGrupo == SubGrupo.SG_PRODUTOAGROINDUSTRIA))
                    .OrderBy(o => o.NmItem)
                    .ToListAsync();

            var listaResultado = new List<VisitaIndicadoresProducaoRendaReturnDto>();

            foreach (var item in items)
            {
                // Only the visit column whose column type matches this fixed type id is read; if
                // several match, FirstOrDefault returns just one of them. A matching row with a
                // null NumValor is counted as zero.
                var query = await _visitaColunaRepository.Entity.AsNoTracking().Include(i => i.CodColunaNavigation)
                                    .Where(w => w.DatExclusao == null
                                                && w.CodVisita == idVisita
                                                && w.CodItem == item.RowId
                                                && w.CodColunaNavigation != null
                                                && w.CodColunaNavigation.DatExclusao == null
                                                && w.CodColunaNavigation.CodTipoColuna == Guid.Parse("9A56B01E-454E-4BA9-9C6E-2A32089EDC28"))
                                    .FirstOrDefaultAsync();

                // Only the first live indicator row for this visit and item is used. With no row,
                // consumed counts as zero in both NumConsumido and NumProduzido.
                var tr = await _visitaIndicadorProducaoRendaRepository.Entity.AsNoTracking()
                    .Where(w => w.CodVisita == idVisita && w.CodItem == item.RowId && w.DatExclusao == null).FirstOrDefaultAsync();

                listaResultado.Add(new VisitaIndicadoresProducaoRendaReturnDto
                {
                    CodItem = item.RowId,
                    NmItem = item.NmItem,
                    NumValor = query != null ? (query.NumValor ?? 0) : 0,
                    CodVisita = idVisita,
                    NumConsumido = tr != null ? tr.NumConsumido : 0,
                    Unidade = item.CodUnidadeMedidaNavigation != null ? item.CodUnidadeMedidaNavigation.DsSimbolo : string.Empty,
                    NumProduzido = (query != null ? (query.NumValor ?? 0) : 0) + (tr != null ? tr.NumConsumido : 0),
                    RowId = tr != null ? tr.RowId : Guid.Empty,
                    IsUpdated = false
                });
            }

            return listaResultado.ToList();
        }

        /// <summary>
        /// Each entry is matched only by RowId; CodVisita and CodItem are read only when inserting.
        /// Changes stay pending in the context until the single SaveChangesAsync. Either every row
        /// is written, or a failure rolls the whole batch back.
        /// </summary>
        public async Task<List<VisitaIndicadoresProducaoRendaReturnDto>> CreateVisitaIndicadoresProducaoRenda(Guid userId, VisitaIndicadoresProducaoRendaReturnDto[] dto)
        {
            using var transaction = await _visitaIndicadorProducaoRendaRepository.Context.Database.BeginTransactionAsync();

            try
            {
                foreach (var item in dto)
                {
                    // This query is tracked, unlike the reads, so the edits below are detected by
                    // the context.
                    var data = await _visitaIndicadorProducaoRendaRepository.Entity
                            .Where(w => w.RowId == item.RowId && w.DatExclusao == null)
                            .FirstOrDefaultAsync();

                    if (data != null)
                    {
                        // An update changes only the consumed amount and the alteration audit
                        // fields. The stored visit and item stay as they are.
                        data.NumConsumido = item.NumConsumido;
                        data.CodUsuarioAlteracao = userId;
                        data.DatAlteracao = BrasiliaTime.Now;

                        _visitaIndicadorProducaoRendaRepository.Context.Update(data);
                    }
                    else
                    {
                        var entity = new VisitaIndicadorProducaoRenda()
                        {
                            RowId = Guid.NewGuid(),
                            CodVisita = item.CodVisita,
                            CodItem = item.CodItem,
                            NumConsumido = item.NumConsumido,
                            CodUsuarioInclusao = userId,
                            DatInclusao = BrasiliaTime.Now,
                            Ativo = true
                        };

                        // Writes the generated id back into the caller's array. The returned list
                        // then carries ids that a later save will match and update rather than
                        // insert again.
                        item.RowId = entity.RowId;

                        await _visitaIndicadorProducaoRendaRepository.Context.AddAsync(entity);
                    }
                }

                await _visitaIndicadorProducaoRendaRepository.Context.SaveChangesAsync();
                await transaction.CommitAsync();
            }
            catch (Exception ex)
            {
                // Discards every pending change from this call. The error is then rethrown as a
                // plain Exception that carries only the original message.
                await transaction.RollbackAsync();
                throw new Exception(ex.Message);
            }

            return dto.ToList();
        }

        public async Task<VisitaIndicadorApiculturaReturnDto> GetVisitaIndicadorApiculturaById(Guid idVisita, Guid idUser)
        {
            // Takes the first live record for the visit and maps it to the return dto.
            var data = await _visitaIndicadorApiculturaRepository.Entity.AsNoTracking()
                    .Where(x => x.CodVisita == idVisita && x.DatExclusao == null)
                    .FirstOrDefaultAsync();

            return data.Adapt<VisitaIndicadorApiculturaReturnDto>();
        }

        public async Task<VisitaIndicadorApiculturaReturnDto> CreateUpdateVisitaIndicadorApicultura(VisitaIndicadorApiculturaReturnDto dto, Guid idUser)
        {
            using var transaction = await _visitaIndicadorApiculturaRepository.Context.Database.BeginTransactionAsync();

            try
            {
                // This untracked lookup only chooses between update and insert. The entity saved
                // afterwards is a fresh mapping of the dto, not this row.
                var data = await _visitaIndicadorApiculturaRepository.Entity.AsNoTracking()
                        .Where(x => x.RowId == dto.RowId && x.DatExclusao == null)
                        .FirstOrDefaultAsync();

                if (data != null)
                {
                    // On update, every field the mapping fills comes from the dto, not from the
                    // stored row. Update then attaches the entity and marks all of its properties
                    // modified.
                    data = dto.Adapt<VisitaIndicadorApicultura>();
                    data.DatAlteracao = BrasiliaTime.Now;
                    data.CodUsuarioAlteracao = idUser;
                    data.Ativo = true;

                    _visitaIndicadorApiculturaRepository.Context.Update(data);
                }
                else
                {
                    // On insert the alteration user and date are set equal to the inclusion ones,
                    // so both audit pairs start filled.
                    data = dto.Adapt<VisitaIndicadorApicultura>();
                    data.RowId = Guid.NewGuid();
                    dto.RowId = data.RowId;
                    data.CodUsuarioInclusao = idUser;
                    data.DatInclusao = BrasiliaTime.Now;
                    data.CodUsuarioAlteracao = idUser;
                    data.DatAlteracao = BrasiliaTime.Now;
                    data.Ativo = true;

                    await _visitaIndicadorApiculturaRepository.Context.AddAsync(data);
                }

                // Both branches save once and then commit. Any exception before the commit is
                // handled by the rollback below.
                await _visitaIndicadorApiculturaRepository.Context.SaveChangesAsync();
                await transaction.CommitAsync();
            }
            catch (Exception ex)
            {
                await transaction.RollbackAsync();
                throw new Exception(ex.Message);
            }

            // On insert the dto carries the generated RowId, as in the production-income save.
            return dto;
        }
    }
}
