/*
 * Reads harvest-season records (Safra) for lists and single lookups, and soft-deletes or
 * creates/updates their yearly production results, all through one injected repository whose
 * Context also reaches the activity, visit, property-link and result sets. The list methods share
 * one pattern: query active safras of an activity, narrow them to the property's regional when it
 * is known, sort by description, copy the culture name onto each entity, then map with Mapster and
 * re-sort by start date. The two result writers each open a database transaction, save, then
 * commit, and on failure roll back and rethrow a new Exception carrying only the original message.
 */
using System.Linq.Expressions;
using SolvoRa.Application.Dtos.Safra;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.AgriculturaAnual;
using SolvoRa.Domain.Entities.Atividade;
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.Propriedade;
using Mapster;
using Microsoft.EntityFrameworkCore;

namespace SolvoRa.Application.Services;


internal class SafraService : ISafraService
{
    /// <summary>
    /// Besides its own safra set, the repository's Context is used to reach every other entity set
    /// this class touches.
    /// </summary>
    private readonly IRepository<Safra> _repository;

    public SafraService(IRepository<Safra> repository)
    {
        _repository = repository;
    }

    public async Task DeleteResultadosAnoSafra(Guid id, Guid userId)
    {
        await using var transaction = await _repository.Context.Database.BeginTransactionAsync();

        try
        {
            var repositoryAnoSafra = _repository.Context.Set<GardatixResultadoAnoSafra>();

            // Taken once so the deletion and alteration timestamps below hold the same value.
            var dataNow = BrasiliaTime.Now;

            var resultadosAnoSafra = await repositoryAnoSafra.FirstOrDefaultAsync(x => x.RowId == id);

            // An unknown id leaves without saving; the uncommitted transaction is disposed by the
            // await using.
            if (resultadosAnoSafra == null)
                return;

            // Soft delete: the row stays in the table, marked inactive with the deleting user and
            // time.
            resultadosAnoSafra.Ativo = false;
            resultadosAnoSafra.CodUsuarioExclusao = userId;
            resultadosAnoSafra.DatExclusao = dataNow;
            resultadosAnoSafra.DatAlteracao = dataNow;

            repositoryAnoSafra.Update(resultadosAnoSafra);

            _repository.Context.SaveChanges();

            // Commit happens only after SaveChanges succeeds, so a failed save reaches the
            // rollback in the catch.
            await transaction.CommitAsync();
        }
        catch (Exception ex)
        {
            await transaction.RollbackAsync();
            throw new Exception(ex.Message);
        }
    }

    public async Task<List<SafraListReturnDto>> GetAllSafra(Guid idPropriedade)
    {
        // With no technician link for the property there is no activity or regional to filter by,
        // so the result is an empty list.
        var propriedadeTecnico = await _repository.GetPropriedadeTecnico(idPropriedade);
        
        if(propriedadeTecnico == null)
            return new List<SafraListReturnDto>();

        // Keeps safras of the link's activity in the property's regional, excluding deleted ones.
        var objetos = await _repository.Entity.AsNoTracking().Include(i => i.CodCulturaNavigation).Where(w => w.CodAtividade == propriedadeTecnico.CodAtividade && propriedadeTecnico.CodPropriedadeNavigation != null && w.CodRegional == propriedadeTecnico.CodPropriedadeNavigation.CodRegional && w.DatExclusao == null).OrderBy(x => x.DscSafra).ToListAsync();

        foreach (var atv in objetos)
        {
            atv.NmCultura = atv.CodCulturaNavigation.NmCultura;
        }

        // LINQ OrderBy is stable, so safras with equal start dates keep the description order from
        // the query.
        var entidadesDto = objetos.OrderBy(o => o.DatInicial).Adapt<List<SafraListReturnDto>>();

        return entidadesDto;
    }

    public async Task<SafraReturnDto?> GetByIdSafra(Guid id)
    {
        // Deleted safras are filtered out, so their ids find no entity here.
        var entidade = await _repository.Entity.AsNoTracking().Include(x => x.CodAtividadeNavigation).Include(x => x.CodRegionalNavigation).Include(x => x.CodCulturaNavigation).Where(x => x.DatExclusao == null).FirstOrDefaultAsync(x => x.RowId == id);

        var entidadeDto = entidade.Adapt<SafraReturnDto>();

        return entidadeDto;
    }

    public async Task<List<SafraReturnDto>> GetSafraPorAtividadeArea(Guid codAtividade, Guid codPropriedade)
    {
        var atividade = await _repository.Context.Set<Atividade>().FindAsync(codAtividade) ?? throw new Exception("Atividade Inexistente");

        // Only a link that is not deleted and whose end date is unset or not yet passed counts; an
        // empty property id skips the lookup.
        var propTec = codPropriedade != Guid.Empty
            ? _repository.Context.Set<PropriedadeTecnico>().Include(i => i.CodPropriedadeNavigation)
                .Where(w => w.DatExclusao == null && (w.DatTermino >= BrasiliaTime.Now || w.DatTermino == null) && w.CodPropriedade == codPropriedade)
                .FirstOrDefault()
            : null;

        // Unlike the other lists, this query is tracked, so NmCultura assignments below mark the
        // loaded entities as modified in the context.
        var safrasQuery = _repository.Entity.Include(i => i.CodCulturaNavigation)
            .Where(w => w.CodAtividade == atividade.RowId && w.DatExclusao == null);

        // Without a known property or regional the regional filter is skipped and safras of every
        // regional for the activity are returned.
        if (propTec != null && propTec.CodPropriedadeNavigation != null)
        {
            if (propTec.CodPropriedadeNavigation.CodRegional != null)
            {
                safrasQuery = safrasQuery.Where(w => w.CodRegional == propTec.CodPropriedadeNavigation.CodRegional);
            }
        }

        var safras = safrasQuery.OrderBy(o => o.DscSafra).ToList();

        foreach (var atv in safras)
        {
            atv.NmCultura = atv.CodCulturaNavigation.NmCultura;
        }

        var safrasDto = safras.Adapt<List<SafraReturnDto>>();

        // Sorted after mapping; the stable sort keeps description order among equal start dates.
        safrasDto = safrasDto.OrderBy(x => x.DatInicial).ToList();

        return safrasDto;
    }

    public async Task<List<SafraPorAtividadeReferenciaDto>> GetSafraPorAtividadeReferencia(Guid codAtividade, Guid codVisita, Guid idPropriedadeProdutor)
    {
        try
        {
            var atividade = await _repository.Context.Set<Atividade>().FindAsync(codAtividade) ?? throw new Exception("Atividade Inexistente");

            var visita = await _repository.Context.Set<Visita>().FindAsync(codVisita) ?? throw new Exception("Refêrencia inexistente!");
            var inicioRef = visita.DatReferencia.GetValueOrDefault();
            // The window covers one month from the reference: a reference on the 1st ends on the
            // last day of that month, one on the 15th ends on the 14th of the next.
            var fimRef = inicioRef.AddMonths(1).AddDays(-1);

            // A safra qualifies when the reference lies inside its range, or when its start or its
            // end falls inside the reference window.
            var safras = _repository.Entity.AsNoTracking()
                .Where(w =>
                    ((w.DatInicial <= visita.DatReferencia && visita.DatReferencia <= w.DatFinal)
                    || (inicioRef <= w.DatInicial && w.DatInicial <= fimRef)
                    || (inicioRef <= w.DatFinal && w.DatFinal <= fimRef))
                && w.DatExclusao == null
                && w.CodAtividade == atividade.RowId)
                .Include(i => i.CodCulturaNavigation)
                .Where(w => w.CodAtividade == atividade.RowId);

            var propTec = await _repository.GetPropriedadeTecnico(idPropriedadeProdutor);

            if (propTec != null && propTec.CodPropriedadeNavigation != null)
            {
                if (propTec.CodPropriedadeNavigation.CodRegional != null)
                {
                    // Narrowing to the regional happens only when the property and its regional
                    // are both loaded.
                    safras = safras.Where(w => w.CodRegional == propTec.CodPropriedadeNavigation.CodRegional);
                }
            }

            var safrasList = await safras.OrderBy(o => o.DscSafra).ToListAsync();

            foreach (var atv in safrasList)
            {
                atv.NmCultura = atv.CodCulturaNavigation.NmCultura;
            }

            var safrasDto = safrasList.OrderBy(o => o.DatInicial).Adapt<List<SafraPorAtividadeReferenciaDto>>();

            return safrasDto;
        }
        catch (Exception ex)
        {
            throw new Exception(ex.Message);
        }
    }

    public async Task<UpdateResultadosAnoSafraDto> UpdateResultadosAnoSafra(Guid id, UpdateResultadosAnoSafraDto dto)
    {
        // The route id must be non-empty and equal the body's RowId before any database work
        // starts.
        if (id == Guid.Empty || id != dto.RowId)
        {
            throw new Exception("Erro ao alterar Resultados Ano Safra.");
        }

        await using var transaction = await _repository.Context.Database.BeginTransactionAsync();

        var repositoryAnoSafra = _repository.Context.Set<GardatixResultadoAnoSafra>();

        try
        {
            GardatixResultadoAnoSafra? entidade = await repositoryAnoSafra.Where(w => w.RowId == dto.RowId).FirstOrDefaultAsync();


            // An unknown id creates a new record under the id supplied.
            if (entidade == null)
            {
                var resultado = new GardatixResultadoAnoSafra
                {
                    RowId = dto.RowId,
                    CodSafra = dto.COD_SAFRA,
                    CodTalhaoCultura = dto.COD_TALHAO_CULTURA,
                    NuProducao = dto.NU_PRODUCAO,
                    CodUsuarioInclusao = dto.User,
                    DatInclusao = BrasiliaTime.Now,
                    Ativo = true
                };
                // A new record takes safra, plot-culture, production and creating user from the
                // dto and starts active.
                await repositoryAnoSafra.AddAsync(resultado);
            }
            else
            {
                // An existing record only gets its production value and alteration audit fields
                // changed; safra and plot-culture stay as stored.
                entidade.DatAlteracao = BrasiliaTime.Now;
                entidade.CodUsuarioAlteracao = dto.User;
                entidade.NuProducao = dto.NU_PRODUCAO;

                repositoryAnoSafra.Update(entidade);
            }

            await _repository.Context.SaveChangesAsync();
            await transaction.CommitAsync();
        }
        catch (Exception ex)
        {
            await transaction.RollbackAsync();
            throw new Exception(ex.Message);
        }

        // The input dto is returned as received, not the saved entity.
        return dto;
    }
}
