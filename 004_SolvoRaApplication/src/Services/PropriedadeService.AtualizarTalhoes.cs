/*
 * Creates or updates one plot (talhao) record for a given activity and writes a matching history
 * row, all inside a database transaction. The method takes the first DTO whose CodAtividade equals
 * the activity argument. It looks up the stored plot by the DTO's RowId, or failing that by
 * property and activity. It then either inserts a new plot or overwrites the found one, and in
 * both cases queues a HisTalhao snapshot of the resulting values. The plot changes are saved
 * first, then the history, then the transaction is committed; any failure rolls it back and
 * rethrows.
 */
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Security.Claims;
using System.Threading.Tasks;
using static System.Runtime.InteropServices.JavaScript.JSType;
using Microsoft.AspNetCore.Http;
using MapsterMapper;
using SolvoRa.Domain.Entities.Propriedade;
using SolvoRa.Domain.Entities.Usuario;
using SolvoRa.Application.Dtos.Propriedade;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.Talhao;
using SolvoRa.Application.Dtos.Talhao;
using Mapster;
using SolvoRa.Domain.Entities;

namespace SolvoRa.Application.Services
{
    public partial class PropriedadeService : IPropriedadeService
    {
        /// <summary>
        /// Only one plot is handled per call: the activity Guid selects which DTO from the list is
        /// applied, and every other entry is ignored. The userId is stamped on the history row, and
        /// on the plot as the changing user when an existing plot is updated.
        /// </summary>
        public async Task AtualizarTalhoesAsync(Guid atividade, List<TalhaoReturnDto> talhoesDto, Guid userId)
        {
            // A null or empty list makes the method return without opening a transaction or
            // touching the database.
            if (talhoesDto != null && talhoesDto.Count > 0)
            {
                // The transaction is opened on the plot repository's context, and the using
                // declaration disposes it when the block ends.
                using var transaction = await _talhaoRepository.Context.Database.BeginTransactionAsync();

                try
                {
                    // The not-found exception is thrown inside the try, so it too goes through the
                    // rollback and rethrow in the catch below.
                    var talhao = talhoesDto.Where(t => t.CodAtividade == atividade).FirstOrDefault()
                        ?? throw new Exception("Talhão não existente");

                    // The DTO's RowId is tried first; when it yields null, the fallback query
                    // below gets a chance to match an existing root plot.
                    Domain.Entities.Talhao.Talhao existingTalhao = await _talhaoRepository.GetById(talhao.RowId);

                    if (existingTalhao == null)
                    {
                        // The fallback matches on the same property and activity, requires
                        // CodTalhaoPai to be null so only top-level plots qualify, and requires
                        // DatExclusao to be null so deleted rows are skipped. AsNoTracking means
                        // the entity found here is not tracked by the context.
                        existingTalhao = await _talhaoRepository.Entity.AsNoTracking()
                            .FirstOrDefaultAsync(w => w.CodPropriedade == talhao.CodPropriedade &&
                                                      w.CodAtividade == talhao.CodAtividade &&
                                                      w.CodTalhaoPai == null &&
                                                      w.DatExclusao == null);
                    }

                    // Both lookups came back empty, so the DTO is stored as a brand-new plot.
                    if (existingTalhao == null)
                    {
                        // A fresh RowId is generated here rather than reusing the DTO's. Ativo and
                        // FlgAtivo are forced to true regardless of the DTO's flag, and
                        // CodTalhaoPai is not set from the DTO.
                        var novoTalhao = new Domain.Entities.Talhao.Talhao
                        {
                            Ativo = true,
                            RowId = Guid.NewGuid(),
                            CodAtividade = talhao.CodAtividade,
                            CodPropriedade = talhao.CodPropriedade,
                            CodTipoIrrigacao = talhao.CodTipoIrrigacao,
                            DatAtivacao = talhao.DatAtivacao,
                            NuAreaTotal = talhao.NuAreaTotal,
                            NuAreaAcudeRepresa = talhao.NuAreaAcudeRepresa,
                            NuAreaBenfeitoria = talhao.NuAreaBenfeitoria,
                            NuAreaEstrada = talhao.NuAreaEstrada,
                            NuAreaApp = talhao.NuAreaApp,
                            NuAreaReservaLegal = talhao.NuAreaReservaLegal,
                            CodEstagioTalhao = talhao.CodEstagioTalhao,
                            CodSafra = talhao.CodSafra,
                            NmTalhao = talhao.NmTalhao,
                            FlgAtivo = true,
                            FlgPerenidadeAnual = talhao.FlgPerenidadeAnual,
                            FlgArrendado = talhao.FlgArrendado,
                            FlgConsorciada = talhao.FlgConsorciada,
                            DscObservacao = talhao.DscObservacao,
                            DatPlantio = talhao.DatPlantio,
                        };

                        // AddAsync only queues the insert; nothing reaches the database until the
                        // SaveChangesAsync calls further down.
                        await _talhaoRepository.Entity.AddAsync(novoTalhao);

                        #region INSERIR HIS TALHAO
                        // The history row copies from the new entity rather than from the DTO, so
                        // it records the generated RowId as CodTalhao along with the forced active
                        // flags.
                        var hisTlhInsert = new HisTalhao()
                        {
                            RowId = Guid.NewGuid(),
                            CodTalhao = novoTalhao.RowId,
                            CodTalhaoPai = novoTalhao.CodTalhaoPai,
                            CodAtividade = novoTalhao.CodAtividade,
                            CodTipoIrrigacao = novoTalhao.CodTipoIrrigacao,
                            CodEstagioTalhao = novoTalhao.CodEstagioTalhao,
                            CodSafra = novoTalhao.CodSafra,
                            NmTalhao = novoTalhao.NmTalhao,
                            NuAreaTotal = novoTalhao.NuAreaTotal,
                            NuAreaAcudeRepresa = novoTalhao.NuAreaAcudeRepresa,
                            NuAreaBenfeitoria = novoTalhao.NuAreaBenfeitoria,
                            NuAreaEstrada = novoTalhao.NuAreaEstrada,
                            NuAreaApp = novoTalhao.NuAreaApp,
                            NuAreaReservaLegal = novoTalhao.NuAreaReservaLegal,
                            DatAtivacao = novoTalhao.DatAtivacao,
                            DatInativacao = novoTalhao.DatInativacao,
                            FlgAtivo = novoTalhao.FlgAtivo,
                            FlgPerenidadeAnual = novoTalhao.FlgPerenidadeAnual,
                            FlgArrendado = novoTalhao.FlgArrendado,
                            FlgConsorciada = novoTalhao.FlgConsorciada,
                            DatPlantio = novoTalhao.DatPlantio,
                            CodUsuarioInclusao = userId,
                            DatInclusao = BrasiliaTime.Now,
                            Ativo = true
                        };

                        // The insert snapshot is queued on the history repository's context, which
                        // is saved separately after the plot context.
                        await _historicoTalhaoRepository.Context.AddAsync(hisTlhInsert);
                        #endregion
                    }
                    else
                    {
                        // DTO values overwrite the stored ones field by field, including nulls,
                        // except where noted. CodPropriedade and CodTalhaoPai are left as stored.
                        existingTalhao.CodAtividade = talhao.CodAtividade;
                        existingTalhao.CodTipoIrrigacao = talhao.CodTipoIrrigacao;
                        existingTalhao.CodEstagioTalhao = talhao.CodEstagioTalhao;
                        existingTalhao.CodSafra = talhao.CodSafra;
                        existingTalhao.NmTalhao = talhao.NmTalhao;
                        existingTalhao.NuAreaTotal = talhao.NuAreaTotal;
                        existingTalhao.NuAreaAcudeRepresa = talhao.NuAreaAcudeRepresa;
                        existingTalhao.NuAreaBenfeitoria = talhao.NuAreaBenfeitoria;
                        existingTalhao.NuAreaEstrada = talhao.NuAreaEstrada;
                        existingTalhao.NuAreaApp = talhao.NuAreaApp;
                        existingTalhao.NuAreaReservaLegal = talhao.NuAreaReservaLegal;
                        // Activation date is the one field protected from a null DTO value: for
                        // example, a null DatAtivacao in the DTO keeps the stored date, while any
                        // non-null date replaces it.
                        existingTalhao.DatAtivacao = talhao.DatAtivacao ?? existingTalhao.DatAtivacao;
                        existingTalhao.FlgAtivo = talhao.FlgAtivo;
                        existingTalhao.FlgPerenidadeAnual = talhao.FlgPerenidadeAnual;
                        existingTalhao.FlgArrendado = talhao.FlgArrendado;
                        existingTalhao.FlgConsorciada = talhao.FlgConsorciada;
                        existingTalhao.DscObservacao = talhao.DscObservacao;
                        existingTalhao.DatPlantio = talhao.DatPlantio;

                        // Alteration user and time are set only on this update path; the insert
                        // path leaves them unset.
                        existingTalhao.CodUsuarioAlteracao = userId;
                        existingTalhao.DatAlteracao = BrasiliaTime.Now;

                        // Adapt builds a mapped copy of the entity and that copy is handed to
                        // Update. This matters when the entity came from the untracked fallback
                        // query, since nothing else marks it for saving.
                        _talhaoRepository.Update(existingTalhao.Adapt<Domain.Entities.Talhao.Talhao>());

                        #region INSERIR HIS TALHAO
                        // Built after the assignments above, so the snapshot holds the updated
                        // values. A new history row is added on every update rather than an
                        // existing one being modified.
                        var hisTlhUpdate = new HisTalhao()
                        {
                            RowId = Guid.NewGuid(),
                            CodTalhao = existingTalhao.RowId,
                            CodTalhaoPai = existingTalhao.CodTalhaoPai,
                            CodAtividade = existingTalhao.CodAtividade,
                            CodTipoIrrigacao = existingTalhao.CodTipoIrrigacao,
                            CodEstagioTalhao = existingTalhao.CodEstagioTalhao,
                            CodSafra = existingTalhao.CodSafra,
                            NmTalhao = existingTalhao.NmTalhao,
                            NuAreaTotal = existingTalhao.NuAreaTotal,
                            NuAreaAcudeRepresa = existingTalhao.NuAreaAcudeRepresa,
                            NuAreaBenfeitoria = existingTalhao.NuAreaBenfeitoria,
                            NuAreaEstrada = existingTalhao.NuAreaEstrada,
                            NuAreaApp = existingTalhao.NuAreaApp,
                            NuAreaReservaLegal = existingTalhao.NuAreaReservaLegal,
                            DatAtivacao = existingTalhao.DatAtivacao,
                            DatInativacao = existingTalhao.DatInativacao,
                            FlgAtivo = existingTalhao.FlgAtivo,
                            FlgPerenidadeAnual = existingTalhao.FlgPerenidadeAnual,
                            FlgArrendado = existingTalhao.FlgArrendado,
                            FlgConsorciada = existingTalhao.FlgConsorciada,
                            DatPlantio = existingTalhao.DatPlantio,
                            CodUsuarioInclusao = userId,
                            DatInclusao = BrasiliaTime.Now,
                            Ativo = true
                        };

                        await _historicoTalhaoRepository.Context.AddAsync(hisTlhUpdate);
                        #endregion
                    }

                    // Saving order is plot first, then history. If the history save throws, the
                    // catch rolls back the transaction opened on the plot context.
                    await _talhaoRepository.Context.SaveChangesAsync();
                    await _historicoTalhaoRepository.Context.SaveChangesAsync();

                    // Commit runs only after both saves succeed.
                    await transaction.CommitAsync();
                }
                catch (Exception ex)
                {
                    // The rollback undoes the plot repository's pending work. The rethrow then
                    // gives callers a plain Exception that carries only the original message.
                    await transaction.RollbackAsync();
                    throw new Exception(ex.Message);
                }
            }
        }
    }
}
