/*
 * Creates, updates, deletes and lists plot movement records, each of which is an activation or a
 * deactivation dated by DatMovimentacao. Creation maps the request with Mapster and fills the
 * audit fields. An update changes only the movement date, inside a transaction. Deletion is passed
 * to the repository along with the acting user. The listing turns a plot's movements, sorted by
 * date, into periods by pairing each activation with the earliest unused deactivation dated on or
 * after it.
 */
using SolvoRa.Application.Dtos.MovimentacaoTalhao;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Application.Requests.Talhao;
using SolvoRa.Domain.Entities.Talhao;
using Mapster;
using Microsoft.EntityFrameworkCore;

namespace SolvoRa.Application.Services;

internal class MovimentacaoTalhaoService(
    IRepository<MovimentacaoTalhao> repository) : IMovimentacaoTalhaoService
{
    private readonly IRepository<MovimentacaoTalhao> _repository = repository;

    /// <summary>
    /// Keeps a RowId sent by the caller and generates one only when it is empty. The dto is
    /// returned as received, without the audit values set on the entity.
    /// </summary>
    public async Task<CreateMovimentacaoTalhaoDto> CreateMovimentacaoTalhao(Guid idPropriedade, 
        CreateMovimentacaoTalhaoDto dto)
    {
        var entity = dto.Adapt<MovimentacaoTalhao>();
        if (entity.RowId == Guid.Empty) entity.RowId = Guid.NewGuid();
        entity.DatInclusao = BrasiliaTime.Now;
        entity.CodUsuarioInclusao = dto.User;
        entity.DatAlteracao = BrasiliaTime.Now;
        entity.CodUsuarioAlteracao = dto.User;
        entity.Ativo = true;
        await _repository.Context.AddAsync(entity);
        await _repository.Context.SaveChangesAsync();
        return dto;
    }

    public async Task DeleteMovimentacaoTalhao(Guid id, Guid userId)
    {
        await _repository.Delete(id, userId);
    }

    public async Task<List<GardatixMovimentacaoTalhaoDto>> MovimentacaoTalhaoByTalhaoAgriculturaAnual(Guid codTalhao)
    {

        // The date ordering matters: desativacoes keeps this order, so FirstOrDefault below picks
        // the earliest eligible deactivation.
        var movimentacoesTalhao = await _repository.Entity.AsNoTracking().
            Where(w => w.CodTalhao == codTalhao).OrderBy(o => o.DatMovimentacao).ToListAsync();

        var response = new List<GardatixMovimentacaoTalhaoDto>();

        // Processa ativações
        var ativacoes = movimentacoesTalhao
            .Where(w => w.CodTipoMovimentacao == TipoMovimentacaoTalhao.ATIVAR)
            .Select(s => new GardatixMovimentacaoTalhaoDto
            {
                DAT_ATIVACAO = s.DatMovimentacao,
                COD_ATIVACAO = s.RowId
            })
            .ToList();

        // Filtra desativações
        var desativacoes = movimentacoesTalhao
            .Where(w => w.CodTipoMovimentacao == TipoMovimentacaoTalhao.DESATIVAR)
            .Select(s => new GardatixMovimentacaoTalhaoDto
            {
                DAT_DESATIVACAO = s.DatMovimentacao,
                COD_DESATIVACAO = s.RowId
            })
            .ToList();

        // Rastreia quais desativações já foram usadas
        var processados = new List<Guid>();

        // Vincula cada ativação com a primeira desativação posterior
        foreach (var item in ativacoes)
        {
            // Example: activations on days 1 and 5 with deactivations on days 3, 4 and 7 give the
            // periods 1–3 and 5–7. Day 4 is never paired, because day 3 was taken first and day 4
            // falls before day 5.
            var dto = desativacoes
                .FirstOrDefault(w => w.DAT_DESATIVACAO >= item.DAT_ATIVACAO &&
                                     !processados.Contains(w.COD_DESATIVACAO!.Value));

            if (dto != null)
            {
                item.COD_DESATIVACAO = dto.COD_DESATIVACAO;
                item.DAT_DESATIVACAO = dto.DAT_DESATIVACAO;
                if (dto.COD_DESATIVACAO.HasValue)
                    processados.Add(dto.COD_DESATIVACAO.Value);
            }

            // An activation with no matching deactivation is still returned, with its deactivation
            // fields unset.
            response.Add(item);
        }
        return response;
    }

    public async Task<UpdateMovimentacaoTalhaoDto> UpdateMovimentacaoTalhao(Guid id, 
        UpdateMovimentacaoTalhaoRequest dto)
    {
        // This check runs before the transaction opens, so an empty or mismatched id throws
        // without touching the database.
        if (id == Guid.Empty || id != dto.RowId)
            throw new Exception("Erro ao alterar movimentação do Talhão.");

        var transaction = await _repository.Context.Database.BeginTransactionAsync();

        try
        {
            var entity = await _repository.GetById(id);

            // When no row has this id, nothing is saved or committed, yet the method still returns
            // the mapped request.
            if (entity != null)
            {
                entity.DatMovimentacao = dto.DatMovimentacao;   
                _repository.Entity.Update(entity);
                await _repository.Context.SaveChangesAsync();
                await transaction.CommitAsync();
                await Task.CompletedTask;
            }
        }
        catch (Exception ex)
        {
            await transaction.RollbackAsync();
            throw new Exception(ex.Message);
        }
        finally
        {
            if (transaction != null)
            {
                transaction.Dispose();
            }
        }

        return dto.Adapt<UpdateMovimentacaoTalhaoDto>();
    }
}
