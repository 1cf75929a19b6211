/*
 * Creates, lists, updates and deletes CorteMotivoMovimentacao rows through one repository. Create
 * and update stamp audit fields with BrasiliaTime.Now and the dto's User. They write inside a
 * transaction that is rolled back on failure, with the error rethrown as a plain Exception. Reads
 * and deletes go straight to the repository.
 */
using SolvoRa.Application.Dtos.MotivoMovimentacaoCorte;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.ProdutivoBovinoCorte;
using Mapster;

namespace SolvoRa.Application.Services;

internal class MotivoMovimentacaoCorteService : IMotivoMovimentacaoCorteService
{
    private readonly IRepository<CorteMotivoMovimentacao> _repository;

    public MotivoMovimentacaoCorteService(IRepository<CorteMotivoMovimentacao> repository)
    {
        _repository = repository;
    }

    /// <summary>
    /// The RowId is generated here, and the inclusion and alteration stamps get the same user and
    /// time. The input dto is returned, so the caller does not receive the generated RowId.
    /// </summary>
    public async Task<CreateMotivoMovimentacaoCorteDto> CreateMotivoMovimentacaoCorte(Guid idPropriedade, CreateMotivoMovimentacaoCorteDto dto)
    {
        var entity = dto.Adapt<CorteMotivoMovimentacao>();
        entity.RowId = Guid.NewGuid();
        entity.DatInclusao = BrasiliaTime.Now;
        entity.CodUsuarioInclusao = dto.User;
        entity.DatAlteracao = BrasiliaTime.Now;
        entity.CodUsuarioAlteracao = dto.User;

        using var transaction = await _repository.Context.Database.BeginTransactionAsync();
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

        return dto;
    }

    public async Task DeleteMotivoMovimentacaoCorte(Guid id, Guid userId)
    {
        await _repository.Delete(id, userId);
    }

    public async Task<List<MotivoMovimentacaoCorteDto>> GetAllMotivoMovimentacaoCorte(Guid idPropriedade)
    {
        var lst = await _repository.GetAll();
        return lst.Adapt<List<MotivoMovimentacaoCorteDto>>();
    }

    /// <summary>
    /// Only DSC_MOTIVO, COD_CORTE_TIPO_MOVIMENTACAO, COD_CORTE_MOTIVO_MOVIMENTACAO and the
    /// alteration stamp are changed. An unknown id saves nothing, leaves the transaction
    /// uncommitted and still returns the dto.
    /// </summary>
    public async Task<UpdateMotivoMovimentacaoCorteDto> UpdateMotivoMovimentacaoCorte(Guid id, UpdateMotivoMovimentacaoCorteDto dto)
    {
        // Guards against an empty id or an id that differs from dto.RowId.
        if (id == Guid.Empty || id != dto.RowId)
            throw new Exception("Erro ao alterar MotivoMovimentacaoCorte.");

        using var transaction = await _repository.Context.Database.BeginTransactionAsync();
        try
        {
            var entity = await _repository.GetById(id);

            if (entity != null)
            {
                entity.DscMotivo = dto.DSC_MOTIVO;
                entity.CodCorteTipoMovimentacao = dto.COD_CORTE_TIPO_MOVIMENTACAO;
                entity.CodCorteMotivoMovimentacao = dto.COD_CORTE_MOTIVO_MOVIMENTACAO;

                entity.DatAlteracao = BrasiliaTime.Now;
                entity.CodUsuarioAlteracao = dto.User;

                _repository.Entity.Update(entity);
                await _repository.Context.SaveChangesAsync();
                await transaction.CommitAsync();
            }
        }
        catch (Exception ex)
        {
            await transaction.RollbackAsync();
            throw new Exception(ex.Message);
        }

        return dto;
    }
}
