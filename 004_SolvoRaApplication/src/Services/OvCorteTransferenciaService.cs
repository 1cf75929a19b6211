/*
 * Manages animal transfers between OvCorteLote lots: creating, editing, listing and restoring
 * OvCorteTransferencia rows through one repository and its EF Core context. After a create or
 * update commits, SeedCorrigirTransferencias rebuilds the monthly NuQtdTransferencia totals on
 * OvCorteAnimalMovimentacao rows. It clears them with raw SQL, then replays each active transfer,
 * subtracting its quantity from the origin lot and adding it to the destination lot. Create,
 * update and restore each run in their own transaction on the shared context, so the recalculation
 * can start only after the caller's transaction is disposed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using SolvoRa.Application.Dtos.OvCorteTransferencia;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaCorte;
using Mapster;
using Microsoft.Data.SqlClient;
using Microsoft.Extensions.Configuration;
using Microsoft.EntityFrameworkCore;

namespace SolvoRa.Application.Services
{
    internal class OvCorteTransferenciaService : IOvCorteTransferenciaService
    {

        /// <summary>
        /// Supplies the transfer entity set, the DbContext shared with the recalculation, and
        /// GetPropriedadeTecnicoId, whose result is the value that lot CodPropriedade is compared
        /// against.
        /// </summary>
        private readonly Interfaces.Repositories.IRepository<SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaCorte.OvCorteTransferencia> _repository;

        public OvCorteTransferenciaService(Interfaces.Repositories.IRepository<SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaCorte.OvCorteTransferencia> repository)
        {
            _repository = repository;
        }

        /// <summary>
        /// Returns the dto it received unchanged. The entity's key and the categories derived below
        /// are not copied back into it.
        /// </summary>
        public async Task<CreateOvCorteTransferenciaDto> CreateOvCorteTransferencia(Guid idPropriedade, CreateOvCorteTransferenciaDto dto)
        {
            
            var entity = dto.Adapt<Domain.Entities.ProdutivoOvinoCaprinoculturaCorte.OvCorteTransferencia>();

            // First throws if either lot id matches no lot, before anything is written. The
            // transfer stores each lot's category as it is at creation time, not values from the
            // dto.
            entity.CodCatLoteOrigem = _repository.Context.Set<OvCorteLote>().First(w => w.RowId == dto.COD_LOTE_ORIGEM).CodOvCorteAnimalCategoria;
            entity.CodCatLoteDestino = _repository.Context.Set<OvCorteLote>().First(w => w.RowId == dto.COD_LOTE_DESTINO).CodOvCorteAnimalCategoria;

            // Resolved up front because the recalculation after the commit is scoped to lots whose
            // CodPropriedade equals this value.
            var propriedadeTecnicoId = await _repository.GetPropriedadeTecnicoId(idPropriedade);

            // If the insert fails it is rolled back, and the caller gets a plain Exception that
            // carries only the original message.
            using (var transaction = await _repository.Context.Database.BeginTransactionAsync())
            {
                try
                {
                    await _repository.Context.AddAsync(entity);
                    await _repository.Context.SaveChangesAsync();

                    await transaction.CommitAsync();
                }
                catch (Exception ex)
                {
                    await transaction.RollbackAsync();
                    throw new Exception(ex.Message);
                }
            }

            // The recalculation runs only after the insert is committed and its transaction
            // disposed, because it opens its own transaction on the same context. Its failure
            // reaches the caller as it is.
            await SeedCorrigirTransferencias(_repository.Context, propriedadeTecnicoId);

            return dto;
        }

        public async Task DeleteOvCorteTransferencia(Guid id, Guid userId)
        {
            await _repository.Delete(id, userId);
        }

        /// <summary>
        /// apenasExcluidos true returns only soft-deleted transfers, and null or false returns only
        /// active ones. Both branches keep transfers whose two lots belong to the property and drop
        /// those where both lots are deleted, the same lot filter the recalculation uses.
        /// </summary>
        public async Task<List<OvCorteTransferenciaDto>> GetOvCorteTransferenciaApenasExcluidos(Guid idPropriedade, bool? apenasExcluidos)
        {
            var propriedadeTecnicoId = await _repository.GetPropriedadeTecnicoId(idPropriedade);

            List<OvCorteTransferencia> result = new List<OvCorteTransferencia>();

            if (apenasExcluidos == true)
            {
                result = await _repository.Entity.AsNoTracking().Include(i => i.CodLoteDestinoNavigation)
                    .Include(i => i.CodLoteOrigemNavigation)

                    .Where(w => w.DatExclusao != null && w.
                    CodLoteOrigemNavigation.CodPropriedade == propriedadeTecnicoId &&
                    w.CodLoteDestinoNavigation.CodPropriedade == propriedadeTecnicoId &&
                    (
                        w.CodLoteOrigemNavigation.DatExclusao == null ||
                        w.CodLoteDestinoNavigation.DatExclusao == null
                    )

                    ).ToListAsync();
            }
            else
            {
                result = await _repository.Entity.AsNoTracking()
                    .Include(i => i.CodLoteDestinoNavigation)
                    .Include(i => i.CodLoteOrigemNavigation)
                    .Where(w =>
                (
                    w.CodLoteOrigemNavigation.CodPropriedade == propriedadeTecnicoId &&
                    w.CodLoteDestinoNavigation.CodPropriedade == propriedadeTecnicoId)
                    &&
                    w.DatExclusao == null &&
                    (
                        w.CodLoteOrigemNavigation.DatExclusao == null ||
                        w.CodLoteDestinoNavigation.DatExclusao == null
                    )

                    ).ToListAsync();
            }

            // The entities are untracked, so these edits only shape the returned dtos. The date is
            // cut to the first of its month, matching the monthly grain of movement rows, and each
            // lot's deletion state becomes a flag. Example: a transfer on day 17 is returned dated
            // day 1 of the same month.
            result.ForEach(i =>
            {
                i.DatTransferencia = new DateTime(i.DatTransferencia.Year, i.DatTransferencia.Month, 1);
                i.ORIGEM_EXCLUIDO = i.CodLoteOrigemNavigation.DatExclusao != null;
                i.DESTINO_EXCLUIDO = i.CodLoteDestinoNavigation.DatExclusao != null;
            });

            return result.Adapt<List<OvCorteTransferenciaDto>>();

        }

        /// <summary>
        /// Restores transfers by clearing the deletion user and date and setting Ativo. Ids that
        /// GetById does not find are skipped. One SaveChanges inside one transaction means either
        /// every found row is restored or none is.
        /// </summary>
        public async Task OvCorteTransferenciaDesfazerExclusao(Guid userId, ICollection<Guid> guids)
        {
            using (var transaction = await _repository.Context.Database.BeginTransactionAsync())
            {
                try
                {
                    foreach (var item in guids)
                    {
                        var encontrado = await _repository.GetById(item);
                        if (encontrado != null)
                        {
                            encontrado.CodUsuarioExclusao = null;
                            encontrado.DatExclusao = null;
                            encontrado.Ativo = true;

                            _repository.Entity.Update(encontrado);
                        }
                    }


                   await _repository.Context.SaveChangesAsync();
                   await transaction.CommitAsync();
                }
                catch (Exception ex)
                {
                    await transaction.RollbackAsync();
                    throw new Exception(ex.Message);
                }

            }


        }

        /// <summary>
        /// Rejects an empty id, an id that differs from dto.RowId, or a missing transfer date
        /// before touching the database.
        /// </summary>
        public async Task<UpdateOvCorteTransferenciaDto> UpdateOvCorteTransferencia(Guid id, UpdateOvCorteTransferenciaDto dto)
        {
            if (id == Guid.Empty || id != dto.RowId)
            {
                throw new Exception("Erro ao alterar OvCorteTransferencia.");
            }
            if (!dto.DAT_TRANSFERENCIA.HasValue)
            {
                throw new Exception("Data da Transferência não pode ser nula!");
            }

            // The property for the recalculation is read straight from the origin lot's
            // CodPropriedade. If dto.COD_LOTE_ORIGEM matches no lot, the null-forgiving access
            // throws a NullReferenceException before the transaction starts.
            var idPropriedade = _repository.Context.Set<OvCorteLote>().AsNoTracking()
                .Where(w => w.RowId == dto.COD_LOTE_ORIGEM)
                .FirstOrDefault()!.CodPropriedade;


            using (var transaction = await _repository.Context.Database.BeginTransactionAsync())
            {
                try
                {
                    // The row is loaded untracked and then attached with Update, so every column
                    // is written, not only the ones assigned below. When no row has this id,
                    // nothing is saved and the transaction is disposed without a commit. The
                    // method still recalculates and returns the dto.
                    var encontrado = await _repository.Entity.AsNoTracking().FirstOrDefaultAsync(w => w.RowId == id);

                    if (encontrado != null)
                    {
                        encontrado.NuQtdTransferida = dto.NU_QTD_TRANSFERIDA;
                        encontrado.CodLoteDestino = dto.COD_LOTE_DESTINO;
                        // Categories here come from the dto, with GetValueOrDefault turning a null
                        // into the type's default, rather than being read from the lots as in
                        // creation.
                        encontrado.CodLoteOrigem = dto.COD_LOTE_ORIGEM.GetValueOrDefault();
                        encontrado.DatTransferencia = dto.DAT_TRANSFERENCIA.GetValueOrDefault();
                        encontrado.CodCatLoteDestino = dto.COD_CAT_LOTE_DESTINO.GetValueOrDefault();
                        encontrado.CodCatLoteOrigem = dto.COD_CAT_LOTE_ORIGEM.GetValueOrDefault();

                        _repository.Entity.Update(encontrado);

                        await _repository.Context.SaveChangesAsync();
                        await transaction.CommitAsync();
                    }
                }
                catch (Exception ex)
                {
                    await transaction.RollbackAsync();
                    throw new Exception(ex.Message);
                }

            }

            // Runs after the update's transaction is disposed, since the recalculation begins its
            // own transaction on the same context.
            await SeedCorrigirTransferencias(_repository.Context, idPropriedade);

            return dto;
        }

        /// <summary>
        /// Rebuilds NuQtdTransferencia on movement rows from scratch. It clears the totals, then
        /// walks the active transfers in date order, marking exact duplicates deleted and adding
        /// each remaining transfer to one row per lot per month. A null codPropriedade widens the
        /// reset and the transfer set to all properties. duplicateCheck false disables duplicate
        /// removal; both callers pass the default true.
        /// </summary>
        private async Task SeedCorrigirTransferencias(DbContext context, Guid? codPropriedade = null, bool duplicateCheck = true)
        {

            // The reset, the duplicate marks and the new totals commit together. A failure
            // anywhere rolls back the reset too, so the previous totals stay in place.
            using (var transaction = await context.Database.BeginTransactionAsync())
            {
                try
                {
                    IQueryable<Domain.Entities.ProdutivoOvinoCaprinoculturaCorte.OvCorteTransferencia> query;

                    // With a property, only movement rows on that property's lots are cleared, and
                    // only transfers whose two lots both belong to it are replayed. Otherwise
                    // every non-deleted movement row is cleared and every active transfer with an
                    // undeleted lot is replayed. Clearing first lets the loop add quantities from
                    // zero; without it, each run would add the same transfers again. DAT_ALTERACAO
                    // is stamped only in the property branch.
                    if (codPropriedade != null)
                    {
                        //Apaga os bezerros gerados pelas transferencias da propriedade
                        await context.Database.ExecuteSqlRawAsync(@"
                    UPDATE OV_CORTE_ANIMAL_MOVIMENTACAO SET NU_QTD_TRANSFERENCIA = NULL, DAT_ALTERACAO = SYSDATETIMEOFFSET()
                    WHERE ROWID IN (
                        SELECT CAM2.ROWID 
                        FROM OV_CORTE_ANIMAL_MOVIMENTACAO CAM2  
                                INNER JOIN 
                            OV_CORTE_LOTE CL1 ON CAM2.COD_CORTE_LOTE = CL1.ROWID 
                            WHERE CL1.COD_PROPRIEDADE = @COD_PROPRIEDADE_PARAM
                    )
                    AND DAT_EXCLUSAO IS NULL
                ", new SqlParameter("@COD_PROPRIEDADE_PARAM", codPropriedade!));


                        //Obtem as transferencias da propriedade                
                        query = context.Set<Domain.Entities.ProdutivoOvinoCaprinoculturaCorte.OvCorteTransferencia>()
                            .Include(i => i.CodLoteDestinoNavigation)
                            .Include(i => i.CodLoteOrigemNavigation)
                            .Where(w =>
                            w.DatExclusao == null &&
                            w.CodLoteDestinoNavigation.CodPropriedade == codPropriedade &&
                            w.CodLoteOrigemNavigation.CodPropriedade == codPropriedade &&
                            (
                                w.CodLoteDestinoNavigation.DatExclusao == null ||
                                w.CodLoteOrigemNavigation.DatExclusao == null
                            )
                            );
                    }
                    else
                    {
                        //Libera todos os bezeros
                        await context.Database.ExecuteSqlRawAsync("UPDATE OV_CORTE_ANIMAL_MOVIMENTACAO SET NU_QTD_TRANSFERENCIA = NULL WHERE DAT_EXCLUSAO IS NULL");

                        //Obtem todas as transferencias
                        query = context.Set<Domain.Entities.ProdutivoOvinoCaprinoculturaCorte.OvCorteTransferencia>()
                            .Include(i => i.CodLoteDestinoNavigation)
                            .Include(i => i.CodLoteOrigemNavigation)
                            .Where(w =>
                            w.DatExclusao == null &&
                            (
                                w.CodLoteDestinoNavigation.DatExclusao == null ||
                                w.CodLoteOrigemNavigation.DatExclusao == null
                            )
                            );

                    }

                    // The list is materialized before sorting, so the ordering happens in memory.
                    // OrderBy is stable, so among transfers with equal dates the load order
                    // decides which one of a duplicate group is kept.
                    var transferencias = query.ToList().OrderBy(o => o.DatTransferencia).ToList();

                    // Holds transfers already marked as duplicates of an earlier one; the loop
                    // skips them when it reaches them.
                    var itensACorrigir = new List<OvCorteTransferencia>();

                    foreach (var tr in transferencias)
                    {
                        // With duplicateCheck the reference keeps the day, so duplicates are
                        // matched per calendar day. Movement rows are matched on year and month
                        // only, so the day never splits a monthly total.
                        DateTime refTransferencia = new DateTime(tr.DatTransferencia.Year, tr.DatTransferencia.Month, duplicateCheck ? tr.DatTransferencia.Day : 1);

                        // A duplicate has a different RowId but the same day, lots, categories and
                        // quantity as tr; time of day is ignored. The query is lazy and is
                        // re-evaluated against the in-memory list each time it is enumerated.
                        var duplos = transferencias.Where(w => w.DatTransferencia.Year == refTransferencia.Year
                            && w.DatTransferencia.Month == refTransferencia.Month
                            && w.DatTransferencia.Day == refTransferencia.Day

                            && w.RowId != tr.RowId
                            && w.CodLoteOrigem == tr.CodLoteOrigem
                            && w.CodLoteDestino == tr.CodLoteDestino
                            && w.CodCatLoteDestino == tr.CodCatLoteDestino
                            && w.CodCatLoteOrigem == tr.CodCatLoteOrigem
                         &&
                        (w.NuQtdTransferida == tr.NuQtdTransferida));

                        if (!itensACorrigir.Contains(tr))
                        {
                            // Example: three transfers of 10 from lot A to lot B on the same day.
                            // The earliest finds the other two, marks both deleted and records
                            // them. When the loop reaches them they are skipped, so 10 is counted
                            // rather than 30.
                            if (duplos.Count() > 0 && duplicateCheck)
                            {
                                foreach (var duplo in duplos)
                                {
                                    // Soft-deletes the duplicate using the local clock. The change
                                    // is saved with everything else at the end.
                                    duplo.DatExclusao = DateTime.Now;

                                    context.Entry(duplo).State = EntityState.Modified;
                                    itensACorrigir.Add(duplo);
                                }
                            }

                            // Looks in the context's tracked rows first, which include rows added
                            // earlier in this loop and not yet saved. Querying only the database
                            // would miss them and create a second row for the same lot and month.
                            var bezerroOrigem = context.Set<Domain.Entities.ProdutivoOvinoCaprinoculturaCorte.OvCorteAnimalMovimentacao>().Local.FirstOrDefault(w =>
                                w.CodOvCorteLote == tr.CodLoteOrigem
                                && w.DatReferencia.Year == refTransferencia.Year
                                && w.DatReferencia.Month == refTransferencia.Month
                                && w.DatExclusao == null)
                                ?? context.Set<Domain.Entities.ProdutivoOvinoCaprinoculturaCorte.OvCorteAnimalMovimentacao>().Where(w =>

                                w.CodOvCorteLote == tr.CodLoteOrigem
                                && w.DatReferencia.Year == refTransferencia.Year
                                        && w.DatReferencia.Month == refTransferencia.Month
                                && w.DatExclusao == null
                               ).Include(i => i.CodCorteLoteNavigation).FirstOrDefault();

                            // Only a lot that is not deleted gets its movement row adjusted, so a
                            // transfer with one deleted lot still updates the other lot.
                            if (tr.CodLoteOrigemNavigation.DatExclusao == null)
                            {
                                if (bezerroOrigem == null)
                                {
                                    // New rows are dated the first of the transfer's month and
                                    // carry the origin lot's current category. The origin side is
                                    // negative, so a transfer of 10 starts the row at -10.
                                    bezerroOrigem = new Domain.Entities.ProdutivoOvinoCaprinoculturaCorte.OvCorteAnimalMovimentacao()
                                    {
                                        RowId = Guid.NewGuid(),
                                        CodOvCorteLote = tr.CodLoteOrigem,
                                        COD_CORTE_ANIMAL_CATEGORIA = tr.CodLoteOrigemNavigation.CodOvCorteAnimalCategoria,
                                        NuQtdTransferencia = tr.NuQtdTransferida * -1,
                                        DatReferencia = new DateTime(refTransferencia.Year, refTransferencia.Month, 1)

                                    };

                                    await context.Set<Domain.Entities.ProdutivoOvinoCaprinoculturaCorte.OvCorteAnimalMovimentacao>().AddAsync(bezerroOrigem);
                                }
                                else
                                {
                                    // A null total counts as zero. Example: after the reset the
                                    // row holds null, and transfers of 10 and 5 out of the lot in
                                    // that month leave it at -15.
                                    if (bezerroOrigem.NuQtdTransferencia == null) bezerroOrigem.NuQtdTransferencia = 0;
                                    bezerroOrigem.NuQtdTransferencia += (tr.NuQtdTransferida * -1);
                                    context.Entry(bezerroOrigem).State = EntityState.Modified;
                                }
                            }

                            // Uses the same two-step lookup as the origin side, keyed on the
                            // destination lot.
                            var bezerroDestino = context.Set<Domain.Entities.ProdutivoOvinoCaprinoculturaCorte.OvCorteAnimalMovimentacao>().Local.FirstOrDefault(w =>
                                w.CodOvCorteLote == tr.CodLoteDestino
                                && w.DatReferencia.Year == refTransferencia.Year
                                && w.DatReferencia.Month == refTransferencia.Month
                                && w.DatExclusao == null)
                                ?? context.Set<Domain.Entities.ProdutivoOvinoCaprinoculturaCorte.OvCorteAnimalMovimentacao>().Where(w =>

                                w.CodOvCorteLote == tr.CodLoteDestino
                                && w.DatReferencia.Year == refTransferencia.Year
                                        && w.DatReferencia.Month == refTransferencia.Month
                                && w.DatExclusao == null
                               ).Include(i => i.CodCorteLoteNavigation).FirstOrDefault();


                            // Mirrors the origin side with a positive sign: the same two transfers
                            // into this lot would leave its monthly row at 15.
                            if (tr.CodLoteDestinoNavigation.DatExclusao == null)
                            {
                                if (bezerroDestino == null)
                                {
                                    bezerroDestino = new Domain.Entities.ProdutivoOvinoCaprinoculturaCorte.OvCorteAnimalMovimentacao()
                                    {
                                        RowId = Guid.NewGuid(),
                                        CodOvCorteLote = tr.CodLoteDestino,
                                        COD_CORTE_ANIMAL_CATEGORIA = tr.CodLoteDestinoNavigation.CodOvCorteAnimalCategoria,
                                        NuQtdTransferencia = tr.NuQtdTransferida,
                                        DatReferencia = new DateTime(refTransferencia.Year, refTransferencia.Month, 1)


                                    };

                                    await context.Set<Domain.Entities.ProdutivoOvinoCaprinoculturaCorte.OvCorteAnimalMovimentacao>().AddAsync(bezerroDestino);

                                }
                                else
                                {
                                    if (bezerroDestino.NuQtdTransferencia == null) bezerroDestino.NuQtdTransferencia = 0;
                                    bezerroDestino.NuQtdTransferencia += tr.NuQtdTransferida;

                                    context.Entry(bezerroDestino).State = EntityState.Modified;
                                }
                            }
                        }
                    }

                    // One save writes the duplicate marks, the new movement rows and the adjusted
                    // totals, inside the same transaction as the raw reset.
                    await context.SaveChangesAsync();
                    await transaction.CommitAsync();
                }
                catch (Exception ex)
                {
                    await transaction.RollbackAsync();
                    throw new Exception(ex.Message);
                }
            }
        }

        /// <summary>
        /// Filters only on the origin lot's property and the transfer's own deletion date. Unlike
        /// the listing above, it does not check the destination lot or lot deletion, and it
        /// includes no navigation properties.
        /// </summary>
        public async Task<List<OvCorteTransferenciaDto>> GetAllOvCorteTransferencia(Guid idPropriedade)
        {
            var propriedadeTecnicoId = await _repository.GetPropriedadeTecnicoId(idPropriedade);
            var lst = await _repository.Entity.AsNoTracking()
                .Where(w => w.CodLoteOrigemNavigation!.CodPropriedade == propriedadeTecnicoId && w.DatExclusao == null)
                .ToListAsync();
            return lst.Adapt<List<OvCorteTransferenciaDto>>();
        }
    }
}
