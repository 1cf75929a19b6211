/*
 * Records beef-cattle movements in one database transaction. The request is expanded into movement
 * rows, and each movement is linked to every motive in the request that exists. Unless the type is
 * AQUISICAO, each listed animal that exists is stamped with update audit fields, and for MORTE,
 * ABATE or VENDA it is also flagged and given an exit date. All inserts and updates are staged on
 * the repository context and written by a single SaveChangesAsync before the commit, and any
 * failure rolls the transaction back.
 */
using SolvoRa.Application.Dtos.MovimentacaoAnimalCorte;
using SolvoRa.Application.Interfaces;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Domain.Entities.ProdutivoBovinoCorte;
using Microsoft.EntityFrameworkCore;

namespace SolvoRa.Application.Services;

/// <summary>
/// Uses the repository for its own entity set and, through its Context, for the motive, motive-link
/// and animal sets, so all of them share one change tracker and one transaction.
/// </summary>
internal class MovimentacaoAnimalCorteService(IRepository<CorteMovAnimalServico> repository)
    : IMovimentacaoAnimalCorteService
{
    private readonly IRepository<CorteMovAnimalServico> _repository = repository;

    public async Task CreateMovimentacaoAnimalCorte(CreateMovimentacaoAnimalCorteDto dto)
    {
        var transaction = await _repository.Context.Database.BeginTransactionAsync();

        try
        {
            var movimentacoesAnimais = dto.ToMovimentacaoAnimal();

            foreach (var movimentacao in movimentacoesAnimais)
            {
                // The RowId is generated here, not left to the database, so the motive links
                // staged below can point to this movement through CodCorteMovAnimalServico before
                // anything is saved.
                movimentacao.RowId = Guid.NewGuid();

                await _repository.Entity.AddAsync(new CorteMovAnimalServico()
                {
                    RowId = movimentacao.RowId,
                    CodCorteAnimalServico = movimentacao.COD_CORTE_ANIMAL_SERVICO,
                    CodCorteTipoMovimentacao = movimentacao.COD_CORTE_TIPO_MOVIMENTACAO,
                    DatMovimentacao = movimentacao.DAT_MOVIMENTACAO,
                    DatInclusao = BrasiliaTime.Now,
                    CodUsuarioInclusao = dto.User,
                    Ativo = true
                });

                if (dto.CORTE_MOTIVO_MOVIMENTACAO != null)
                {
                    // The same motive list from the request is applied to every movement, so 3
                    // movements and 2 valid motives stage 6 link rows, with one lookup per motive
                    // per movement.
                    foreach (var motivoRowId in dto.CORTE_MOTIVO_MOVIMENTACAO)
                    {
                        var motivo = await _repository
                                        .Context
                                        .Set<CorteMotivoMovimentacao>()
                                        .FirstOrDefaultAsync(w => w.RowId == motivoRowId);

                        // A motive id that matches no row is skipped without error.
                        if (motivo != null)
                        {
                            var entityMotivo = new CorteMovAnimalServicoMotivo()
                            {
                                RowId = Guid.NewGuid(),
                                CodCorteMotivoMovimentacao = motivo.RowId,
                                CodCorteMovAnimalServico = movimentacao.RowId,
                                DatInclusao = BrasiliaTime.Now,
                                CodUsuarioInclusao = dto.User,
                                DatAlteracao = BrasiliaTime.Now,
                                CodUsuarioAlteracao = dto.User
                            };

                            await _repository
                                    .Context
                                    .Set<CorteMovAnimalServicoMotivo>()
                                    .AddAsync(entityMotivo);
                        }
                    }
                }               
                                
            }

            // Acquisitions only add movement rows and leave animal records untouched, as does a
            // request with no ANIMAIS list.
            if (dto.COD_CORTE_TIPO_MOVIMENTACAO != CorteTipoMovimentacao.AQUISICAO
                && dto.ANIMAIS != null)
            {
                foreach (var animalRowId in dto.ANIMAIS)
                {
                    var animal = await _repository
                                    .Context
                                    .Set<CorteAnimalServico>()
                                    .FirstOrDefaultAsync(w => w.RowId == animalRowId);

                    // An animal id that matches no row is skipped without error.
                    if (animal != null)
                    {
                        if (dto.COD_CORTE_TIPO_MOVIMENTACAO == CorteTipoMovimentacao.MORTE)
                        {
                            animal.FlgAnimalMorto = true;
                            animal.DatSaida = dto.DAT_MOVIMENTACAO;
                        }

                        if (dto.COD_CORTE_TIPO_MOVIMENTACAO == CorteTipoMovimentacao.ABATE)
                        {
                            animal.FlgAnimalAbate = true;
                            animal.DatSaida = dto.DAT_MOVIMENTACAO;
                        }

                        if (dto.COD_CORTE_TIPO_MOVIMENTACAO == CorteTipoMovimentacao.VENDA)
                        {
                            animal.FlgAnimalVendido = true;
                            animal.DatSaida = dto.DAT_MOVIMENTACAO;
                        }

                        // Any other non-acquisition type still reaches this point, so the animal
                        // gets new audit values with no flag or DatSaida change.
                        animal.DatAlteracao = BrasiliaTime.Now;
                        animal.CodUsuarioAlteracao = dto.User;

                        _repository.Context.Set<CorteAnimalServico>().Update(animal);
                    }
                }
            }

            // Nothing is written before this single save, so a failed lookup above leaves the
            // database unchanged.
            await _repository.Context.SaveChangesAsync();
            await transaction.CommitAsync();
        }
        catch(Exception ex)
        {
            // The rollback also undoes the save if it had already run, and the new exception
            // carries only the original message.
            await transaction.RollbackAsync();
            throw new Exception(ex.Message);
        }
        finally
        {
            if (transaction != null)
                transaction.Dispose();
        }
        
    }
}
