/*
 * Manages transfers of animals between lots and keeps each lot's monthly transfer balance in step
 * with them. Create and update save the transfer in their own transaction and then call
 * SeedCorrigirTransferencias. That method opens a second transaction, zeroes the transfer quantity
 * on the property's movement rows and rebuilds it by replaying every active transfer in date
 * order, soft-deleting exact duplicates along the way. Reads share the property and lot-deletion
 * filter in PrepareQuery, and DesfazerExclusao clears soft-delete markers. All writes go through
 * the repository's shared DbContext, which holds one transaction at a time, so each first
 * transaction is disposed before the recompute begins its own.
 */
using SolvoRa.Application.Dtos.CorteTransferencia;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.ProdutivoBovinoCorte;
using Mapster;
using Microsoft.EntityFrameworkCore;
using Microsoft.Data.SqlClient;

namespace SolvoRa.Application.Services;

/// <summary>
/// Every method works through the single injected repository and uses its Context directly for
/// transactions, other entity sets and raw SQL.
/// </summary>
internal class CorteTransferenciaService : ICorteTransferenciaService
{
    private readonly IRepository<CorteTransferencia> _repository;

    public CorteTransferenciaService(IRepository<CorteTransferencia> repository)
    {
        _repository = repository;
    }

    /// <summary>
    /// Returns the incoming dto as received, so the caller does not see the generated RowId or the
    /// derived category codes.
    /// </summary>
    public async Task<CreateCorteTransferenciaDto>
        CreateCorteTransferencia(Guid idPropriedade, CreateCorteTransferenciaDto dto)
    {
        // Resolves the property key that lots store in CodPropriedade; both the lot lookup and the
        // recompute below are scoped by it.
        Guid propriedadeTecnicoId = await _repository.GetPropriedadeTecnicoId(idPropriedade);
        var data = dto.Adapt<CorteTransferencia>();
        // Checks the RowId carried in by the dto before it is replaced with a fresh one below; a
        // match makes the create fail.
        CorteTransferencia? entity = await _repository.Entity
            .AsNoTracking()
            .Where(w => w.RowId == data.RowId)
            .FirstOrDefaultAsync();
        var transaction = await _repository.Context.Database.BeginTransactionAsync();

        try
        {
            if (entity is not null)
            {
                // Thrown inside the try, so the catch rolls back and rethrows it with the same
                // message.
                throw new Exception("Registro já existe, contate o administrador do sistema.");
            }

            // Only lots of this property that are not soft-deleted are loaded. Both lots of the
            // transfer must be among them: otherwise Find returns null, the dereference throws and
            // the create is rolled back.
            List<CorteLote> lotes = await _repository.Context.Set<CorteLote>().AsNoTracking()
                .Where(w => w.CodPropriedade == propriedadeTecnicoId && w.DatExclusao == null).ToListAsync();

            data.RowId = Guid.NewGuid();
            // Stores each lot's current category on the transfer; the recompute's duplicate check
            // compares these stored values.
            data.CodCatLoteOrigem = lotes.Find(f => f.RowId == data.CodLoteOrigem)!.CodCorteAnimalCategoria;
            data.CodCatLoteDestino = lotes.Find(f => f.RowId == data.CodLoteDestino)!.CodCorteAnimalCategoria;
            data.CodUsuarioInclusao = dto.User;
            data.DatInclusao = BrasiliaTime.Now;
            data.Ativo = true;

            await _repository.Entity.AddAsync(data);
            await _repository.Context.SaveChangesAsync();
            await transaction.CommitAsync();
        }
        catch (Exception ex)
        {
            await transaction.RollbackAsync();
            // Callers receive a plain Exception carrying only the original message, not the
            // original exception type.
            throw new Exception(ex.Message);
        }
        finally
        {
            // Disposing here frees the context, so the recompute below can begin its own
            // transaction.
            transaction.Dispose();
        }

        // Runs after the commit and is scoped to this property. If it fails, the exception reaches
        // the caller even though the new transfer is already saved.
        await SeedCorrigirTransferencias(
            _repository.Context,
            dto.User,
            propriedadeTecnicoId
        );

        return dto;
    }

    /// <summary>
    /// Delegates entirely to the repository; no balance recompute follows here, unlike create and
    /// update.
    /// </summary>
    public async Task DeleteCorteTransferencia(Guid id, Guid userId)
    {
        await _repository.Delete(id, userId);
    }

    public async Task<List<CorteTransferenciaDto>> GetAllCorteTransferencia(Guid idPropriedade)
    {
        var propriedadeTecnicoId = await _repository.GetPropriedadeTecnicoId(idPropriedade);
        // Filters only on the origin lot's property and on the transfer's own deletion date. No
        // lot-deletion filter is applied, unlike PrepareQuery.
        var lst = await _repository.Entity.AsNoTracking()
            .Where(w => w.CodLoteOrigemNavigation.CodPropriedade == propriedadeTecnicoId && w.DatExclusao == null)
            .ToListAsync();
        return lst.Adapt<List<CorteTransferenciaDto>>();
    }

    /// <summary>
    /// A null or false flag returns active transfers through PrepareQuery. True returns only
    /// soft-deleted transfers, under the same lot conditions.
    /// </summary>
    public async Task<List<CorteTransferenciaDto>>
        GetCorteTransferenciaApenasExcluidos(Guid idPropriedade, bool? apenasExcluidos)
    {
        Guid propriedadeTecnicoId = await _repository.GetPropriedadeTecnicoId(idPropriedade);
        IQueryable<CorteTransferencia> query = PrepareQuery(_repository.Entity, propriedadeTecnicoId);

        // Replaces the query rather than refining it, because PrepareQuery already requires
        // DatExclusao == null, which would exclude every soft-deleted transfer.
        if (apenasExcluidos == true)
        {
            query = _repository.Entity.AsNoTracking()
                .Include(i => i.CodLoteOrigemNavigation)
                .Include(i => i.CodLoteDestinoNavigation)
                .Where(w => w.DatExclusao != null &&
                            w.CodLoteOrigemNavigation.CodPropriedade == propriedadeTecnicoId &&
                            w.CodLoteDestinoNavigation.CodPropriedade == propriedadeTecnicoId &&
                            (w.CodLoteOrigemNavigation.DatExclusao == null ||
                             w.CodLoteDestinoNavigation.DatExclusao == null));
        }

        // Runs synchronously; the Includes load both lot navigations, which the flags below read.
        List<CorteTransferencia> lista = query.ToList();

        foreach (CorteTransferencia item in lista)
        {
            // Truncates the date to the first of the month for the result. The entities are
            // untracked and never saved, so the stored date is unchanged; a transfer on the 17th
            // is returned dated the 1st of that month.
            item.DatTransferencia = new DateTime(item.DatTransferencia.Year, item.DatTransferencia.Month, 1);
            item.ORIGEM_EXCLUIDO = item.CodLoteOrigemNavigation.DatExclusao.HasValue;
            item.DESTINO_EXCLUIDO = item.CodLoteDestinoNavigation.DatExclusao.HasValue;
        }

        return lista.Adapt<List<CorteTransferenciaDto>>();
    }

    public async Task<UpdateCorteTransferenciaDto>
        UpdateCorteTransferencia(Guid id, UpdateCorteTransferenciaDto dto)
    {
        // Loaded untracked so that the mapped data below, which has the same key, can be attached
        // with Context.Update without an identity conflict.
        var entity = await _repository.Entity
            .AsNoTracking()
            .Where(w => w.RowId == id)
            .FirstOrDefaultAsync();

        if (entity is null)
        {
            // Thrown before any transaction is opened, so nothing needs rolling back.
            throw new Exception("Transferência não encontrada.");
        }

        // The origin lot's CodPropriedade is the same key that Create gets from
        // GetPropriedadeTecnicoId, because Create filters lots on it; here it scopes the
        // recompute. The lot must exist, or the dereference throws.
        Guid idPropriedade = _repository.Context.Set<CorteLote>()
            .AsNoTracking()
            .Where(w => w.RowId == entity.CodLoteOrigem)
            .FirstOrDefault()!.CodPropriedade;

        var data = dto.Adapt<CorteTransferencia>();
        var transaction = await _repository.Context.Database.BeginTransactionAsync();

        try
        {
            // Context.Update marks every property as modified. These audit and active fields are
            // therefore copied from the stored row first, or the dto's values would overwrite
            // them.
            data.Ativo = entity.Ativo;
            data.CodUsuarioInclusao = entity.CodUsuarioInclusao;
            data.DatInclusao = entity.DatInclusao;

            _repository.Context.Update(data);
            await _repository.Context.SaveChangesAsync();
            await transaction.CommitAsync();
        }
        catch (Exception ex)
        {
            await transaction.RollbackAsync();
            throw new Exception(ex.Message);
        }
        finally
        {
            transaction.Dispose();
        }

        // Same post-commit recompute as in create, scoped to the origin lot's property.
        await SeedCorrigirTransferencias(
            _repository.Context,
            dto.User,
            idPropriedade
        );

        return dto;
    }

    /// <summary>
    /// Ids that do not exist or are not soft-deleted are skipped without error. An empty array
    /// commits a transaction with no changes. Balances are not recomputed here.
    /// </summary>
    public async Task DesfazerExclusao(Guid[] ids, Guid userId)
    {
        var transaction = await _repository.Context.Database.BeginTransactionAsync();

        try
        {
            // Rows are read untracked and then attached one by one with Update, which saves every
            // column of each row.
            var lista = await _repository.Entity.AsNoTracking()
                .Where(w => ids.Contains(w.RowId) && w.DatExclusao != null).ToListAsync();

            foreach (var item in lista)
            {
                item.DatExclusao = null;
                item.CodUsuarioExclusao = null;
                item.Ativo = true;

                _repository.Context.Update(item);
            }

            await _repository.Context.SaveChangesAsync();
            await transaction.CommitAsync();
        }
        catch (Exception ex)
        {
            await transaction.RollbackAsync();
            throw new Exception(ex.Message);
        }
        finally
        {
            transaction.Dispose();
        }
    }

    /// <summary>
    /// Keeps active transfers whose two lots both belong to the property and where at least one lot
    /// is not soft-deleted; a transfer between two deleted lots is left out.
    /// </summary>
    static IQueryable<CorteTransferencia> PrepareQuery(IQueryable<CorteTransferencia> query, Guid propriedadeTecnicoId) =>
        query.AsNoTracking()
            .Include(i => i.CodLoteOrigemNavigation)
            .Include(i => i.CodLoteDestinoNavigation)
            .Where(w => w.CodLoteOrigemNavigation.CodPropriedade == propriedadeTecnicoId &&
                        w.CodLoteDestinoNavigation.CodPropriedade == propriedadeTecnicoId &&
                        (w.CodLoteOrigemNavigation.DatExclusao == null ||
                         w.CodLoteDestinoNavigation.DatExclusao == null) &&
                        w.DatExclusao == null);

    /// <summary>
    /// Rebuilds NuQtdTransferencia from scratch, so running it twice gives the same balances. A
    /// null codPropriedade covers every property. With duplicateCheck false, no duplicates are
    /// soft-deleted and every active transfer is counted.
    /// </summary>
    async Task SeedCorrigirTransferencias(DbContext context, Guid user, Guid? codPropriedade = null, bool duplicateCheck = true)
    {
        // One transaction wraps both the raw SQL reset and the final save, so a failure restores
        // the previous balances as well.
        var transaction = await context.Database.BeginTransactionAsync();

        try
        {
            IQueryable<CorteTransferencia> transferencias;

            // The property-scoped path also sets DAT_ALTERACAO on the reset rows; the global path
            // below only zeroes the quantity.
            if (codPropriedade.HasValue)
            {
                // RESETA SALDO DE TRANSFERÊNCIAS PARA MOVIMENTAÇÕES DA PROPRIEDADE ESPECÍFICA
                await context.Database.ExecuteSqlRawAsync(
                    @"
                    UPDATE CORTE_ANIMAL_MOVIMENTACAO SET NU_QTD_TRANSFERENCIA = 0, DAT_ALTERACAO = SYSDATETIMEOFFSET()
                    WHERE ROWID IN (
	                    SELECT CAM2.ROWID 
                        FROM CORTE_ANIMAL_MOVIMENTACAO CAM2  
                                INNER JOIN 
                            CORTE_LOTE CL1 ON CAM2.COD_CORTE_LOTE = CL1.ROWID 
                            WHERE CL1.COD_PROPRIEDADE = @COD_PROPRIEDADE_PARAM
                    )
                    AND DAT_EXCLUSAO IS NULL
                ",
                    new SqlParameter("@COD_PROPRIEDADE_PARAM", codPropriedade));

                // RECALCULAR SALDOS BASEADOS NAS TRANSFERÊNCIAS ATIVAS DA PROPRIEDADE
                transferencias = context.Set<CorteTransferencia>()
                    .Where(w => w.DatExclusao == null &&
                                w.CodLoteDestinoNavigation.CodPropriedade == codPropriedade &&
                                w.CodLoteOrigemNavigation.CodPropriedade == codPropriedade &&
                                (w.CodLoteDestinoNavigation.DatExclusao == null ||
                                 w.CodLoteOrigemNavigation.DatExclusao == null))
                    .Include(i => i.CodLoteDestinoNavigation)
                    .Include(i => i.CodLoteOrigemNavigation);
            }
            else
            {
                // LIMPA TODO SALDO DE TRANSFERÊNCIAS - PREPARAÇÃO PARA RECÁLCULO COMPLETO
                await context.Database.ExecuteSqlRawAsync(
                    @"UPDATE CORTE_ANIMAL_MOVIMENTACAO SET NU_QTD_TRANSFERENCIA = 0 WHERE DAT_EXCLUSAO IS NULL");

                // Without a property, transfers are taken regardless of which property their lots
                // belong to.
                transferencias = context.Set<CorteTransferencia>()
                    .Include(i => i.CodLoteDestinoNavigation)
                    .Include(i => i.CodLoteOrigemNavigation)
                    .Where(w => w.DatExclusao == null &&
                                (w.CodLoteDestinoNavigation.DatExclusao == null ||
                                 w.CodLoteOrigemNavigation.DatExclusao == null));
            }

            // Queried with tracking, so the duplicates marked deleted below are saved. OrderBy
            // sorts in memory by ascending date and keeps list order on ties, so the earliest
            // transfer of a duplicate group is the one kept. The ordering is re-run each time the
            // sequence is enumerated, including by exists.
            var transferencias2 = transferencias.ToList().OrderBy(o => o.DatTransferencia);
            // Holds the duplicates already soft-deleted in this run; they are skipped when
            // reached, so their quantity is never counted.
            var arrayExcluidas = new List<CorteTransferencia>();

            // APLICAR TRANSFERÊNCIAS COM ATUALIZAÇÃO DIRETA DE SALDOS: origem perde, destino ganha
            foreach (var tr in transferencias2)
            {
                // Only year and month feed the movement lookups below, so the day matters only for
                // duplicate matching. With duplicateCheck off, the day is forced to 1.
                var refTransferencia = new DateTime(
                    tr.DatTransferencia.Year, 
                    tr.DatTransferencia.Month, 
                    duplicateCheck ? tr.DatTransferencia.Day : 1
                );
                // Deferred match over the sorted list: other transfers on the same calendar day
                // with identical lots, categories and quantity. If A, B and C are equal on one
                // day, A comes first, B and C are marked deleted and then skipped, so only A's
                // quantity counts.
                var exists = transferencias2.Where(w =>
                    w.DatTransferencia.Year == refTransferencia.Year &&
                    w.DatTransferencia.Month == refTransferencia.Month &&
                    w.DatTransferencia.Day == refTransferencia.Day &&
                    w.RowId != tr.RowId &&
                    w.CodLoteOrigem == tr.CodLoteOrigem &&
                    w.CodLoteDestino == tr.CodLoteDestino &&
                    w.CodCatLoteDestino == tr.CodCatLoteDestino &&
                    w.CodCatLoteOrigem == tr.CodCatLoteOrigem &&
                    w.NuQtdTransferida == tr.NuQtdTransferida);
                
                if (!arrayExcluidas.Contains(tr))
                {
                    if (exists.Count() > 0 && duplicateCheck)
                    {
                        foreach (var item in exists)
                        {
                            // Setting the state to Modified makes the final SaveChanges persist
                            // this soft delete.
                            item.DatExclusao = DateTime.Now;
                            item.Ativo = false;
                            context.Entry(item).State = EntityState.Modified;
                            arrayExcluidas.Add(item);
                        }
                    }

                    // SALDO DE ORIGEM NA MOVIMENTAÇÃO
                    var movimentacaoOrigem = context.Set<CorteAnimalMovimentacao>().Local
                        .FirstOrDefault(w => w.CodCorteLote == tr.CodLoteOrigem &&
                                  w.DatReferencia.Year == refTransferencia.Year &&
                                  w.DatReferencia.Month == refTransferencia.Month &&
                                  w.DatExclusao == null)
                        ?? await context.Set<CorteAnimalMovimentacao>()
                        .Where(w => w.CodCorteLote == tr.CodLoteOrigem && 
                                  w.DatReferencia.Year == refTransferencia.Year && 
                                  w.DatReferencia.Month == refTransferencia.Month &&
                                  w.DatExclusao == null)
                        .Include(i => i.CodCorteLoteNavigation)
                        .FirstOrDefaultAsync();

                    // SALDO DE DESTINO NA MOVIMENTAÇÃO
                    var movimentacaoDestino = context.Set<CorteAnimalMovimentacao>().Local
                        .FirstOrDefault(w => w.CodCorteLote == tr.CodLoteDestino &&
                                  w.DatReferencia.Year == refTransferencia.Year &&
                                  w.DatReferencia.Month == refTransferencia.Month &&
                                  w.DatExclusao == null)
                        ?? await context.Set<CorteAnimalMovimentacao>()
                        .Where(w => w.CodCorteLote == tr.CodLoteDestino && 
                                  w.DatReferencia.Year == refTransferencia.Year && 
                                  w.DatReferencia.Month == refTransferencia.Month &&
                                  w.DatExclusao == null)
                        .Include(i => i.CodCorteLoteNavigation)
                        .FirstOrDefaultAsync();

                    // SE LOTE ORIGEM NÃO FOI EXCLUÍDO - PROCESSAR MOVIMENTAÇÃO
                    if (tr.CodLoteOrigemNavigation.DatExclusao == null)
                    {
                        // The lookup above checks rows already tracked by the context before the
                        // database, so a row added here is found again for a later transfer in the
                        // same month. For example, two transfers of 5 out of the same lot in a
                        // month with no stored row create one row of -10.
                        if (movimentacaoOrigem is null)
                        {
                            // All other quantities start at zero. DatReferencia is the first of
                            // the month, matching the month-level lookup above.
                            var nova = new CorteAnimalMovimentacao
                            {
                                RowId = Guid.NewGuid(),
                                CodCorteLote = tr.CodLoteOrigem,
                                COD_CORTE_ANIMAL_CATEGORIA = tr.CodLoteOrigemNavigation!.CodCorteAnimalCategoria,
                                NuQtdTransferencia = tr.NuQtdTransferida * -1, // Origem perde animais
                                NuQtdInicial = 0,
                                NuQtdVenda = 0,
                                NuQtdConsumoDoacao = 0,
                                NuQtdMorte = 0,
                                NuQtdAquisicao = 0,
                                NuQtdAnimaisAtual = 0,
                                NuQtdNascimento = 0,
                                NuIdadeMedia = 0m,
                                NuPesoMedio = 0m,
                                DatReferencia = new DateTime(refTransferencia.Year, refTransferencia.Month, 1),
                                DatInclusao = DateTime.Now,
                                DatAlteracao = DateTime.Now,
                                CodUsuarioInclusao = user,
                                CodUsuarioAlteracao = user
                            };
                            // Adding makes the row visible in Local, where later transfers for the
                            // same lot and month find it.
                            await context.Set<CorteAnimalMovimentacao>().AddAsync(nova);
                        }
                        else
                        {
                            // A null balance counts as zero. Stored rows were just reset to 0, so
                            // the value accumulates only this run's transfers: out 5, out 3 and in
                            // 2 in one month gives -6.
                            movimentacaoOrigem.NuQtdTransferencia ??= 0;
                            movimentacaoOrigem.NuQtdTransferencia += tr.NuQtdTransferida * -1;
                            context.Entry(movimentacaoOrigem).State = EntityState.Modified;
                        }
                    }

                    // SE LOTE DESTINO NÃO FOI EXCLUÍDO - PROCESSAR MOVIMENTAÇÃO
                    if (tr.CodLoteDestinoNavigation.DatExclusao == null)
                    {
                        // As on the origin side, a soft-deleted destination lot gets no row, while
                        // the origin side of the same transfer is still applied.
                        if (movimentacaoDestino is null)
                        {
                            var nova = new CorteAnimalMovimentacao
                            {
                                RowId = Guid.NewGuid(),
                                CodCorteLote = tr.CodLoteDestino,
                                COD_CORTE_ANIMAL_CATEGORIA = tr.CodLoteDestinoNavigation!.CodCorteAnimalCategoria,
                                NuQtdTransferencia = tr.NuQtdTransferida, // Destino ganha animais
                                NuQtdInicial = 0,
                                NuQtdVenda = 0,
                                NuQtdConsumoDoacao = 0,
                                NuQtdMorte = 0,
                                NuQtdAquisicao = 0,
                                NuQtdAnimaisAtual = 0,
                                NuQtdNascimento = 0,
                                NuIdadeMedia = 0m,
                                NuPesoMedio = 0m,
                                DatReferencia = new DateTime(refTransferencia.Year, refTransferencia.Month, 1),
                                DatInclusao = DateTime.Now,
                                DatAlteracao = DateTime.Now,
                                CodUsuarioInclusao = user,
                                CodUsuarioAlteracao = user
                            };
                            // Added through the same variable as the lookup result; the Local
                            // check covers later transfers into this lot and month.
                            movimentacaoDestino = nova;
                            await context.Set<CorteAnimalMovimentacao>().AddAsync(movimentacaoDestino);
                        }
                        else
                        {
                            movimentacaoDestino.NuQtdTransferencia ??= 0;
                            // Destination balances grow by the transferred quantity, mirroring the
                            // subtraction on the origin side.
                            movimentacaoDestino.NuQtdTransferencia += tr.NuQtdTransferida;
                            context.Entry(movimentacaoDestino).State = EntityState.Modified;
                        }
                    }
                }
            }

            // A single save writes the new rows, the changed balances and the soft-deleted
            // duplicates together.
            await context.SaveChangesAsync();
            await transaction.CommitAsync();
        }
        catch (Exception ex)
        {
            // Rolling back also undoes the raw SQL reset, which ran inside this transaction.
            await transaction.RollbackAsync();
            throw new Exception(ex.Message);
        }
        finally
        {
            transaction.Dispose();
        }
    }
}
