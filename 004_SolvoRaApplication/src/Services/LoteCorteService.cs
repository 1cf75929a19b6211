/*
 * Reads, creates, updates and deletes CorteLote lots of a property through a generic repository,
 * mapping between entities and DTOs with Mapster. Methods that take a property Guid first resolve
 * it with GetPropriedadeTecnicoId and use that value as CodPropriedade, both to filter and to
 * stamp new rows. Writes are committed with the repository Context's SaveChangesAsync within the
 * same call, and deletion is left to the repository.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SolvoRa.Application.Dtos.LoteCorte;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.ProdutivoBovinoCorte;
using Mapster;
using Microsoft.EntityFrameworkCore;

namespace SolvoRa.Application.Services;

internal partial class LoteCorteService : ILoteCorteService
{
    private readonly IRepository<CorteLote> _repository;

    public LoteCorteService(IRepository<CorteLote> repository)
    {
        _repository = repository;
    }

    public async Task<List<LoteCorteReturnDto>> GetAllLoteCorte(Guid idPropriedade)
    {
        try
        {
            var propriedadeTecnicoId = await _repository.GetPropriedadeTecnicoId(idPropriedade);
            // Include loads the category so the loop can copy its FlgSexo; the entities are only
            // adjusted in memory and mapped, never saved.
            var corteLotes = await _repository.Entity
                .AsNoTracking()
                .Include(i => i.CodCorteAnimalCategoriaNavigation)
                .Where(w => w.CodPropriedade == propriedadeTecnicoId)
                .ToListAsync();
            
            foreach (var item in corteLotes)
            {
                Console.WriteLine($"Lista completa: {item.CodCorteLote}");
                item.FLG_SEXO = item.CodCorteAnimalCategoriaNavigation.FlgSexo;
                item.Disabled = item.DatExclusao.HasValue;
            }
            
            // A null DatExclusao sorts before any date in LINQ to Objects, so lots Bravo(null),
            // Alfa(null) and Delta(excluded) come out Alfa, Bravo, Delta.
            corteLotes = corteLotes
                .OrderBy(o => o.DatExclusao)
                .ThenBy(o => o.NmLote)
                .ToList();

            return corteLotes.Adapt<List<LoteCorteReturnDto>>();
        }
        catch (Exception ex)
        {
            throw new Exception(ex.Message);
        }
    }

    public async Task<CreateLoteCorteDto> CreateLoteCorte(Guid idPropriedade, CreateLoteCorteDto dto)
    {
        var entity = dto.Adapt<CorteLote>();
        // A RowId supplied in the dto is kept. The dto is returned as received, so a RowId
        // generated here does not appear in the result.
        if (entity.RowId == Guid.Empty) entity.RowId = Guid.NewGuid();
        entity.CodPropriedade = await _repository.GetPropriedadeTecnicoId(idPropriedade);
        entity.DatInclusao = BrasiliaTime.Now;
        entity.CodUsuarioInclusao = dto.User;
        entity.DatAlteracao = BrasiliaTime.Now;
        entity.CodUsuarioAlteracao = dto.User;
        entity.Ativo = true;
        await _repository.Context.AddAsync(entity);
        await _repository.Context.SaveChangesAsync();
        return dto;
    }

    public async Task<UpdateLoteCorteDto> UpdateLoteCorte(Guid id, UpdateLoteCorteDto dto)
    {
        if (id == Guid.Empty || id != dto.RowId)
            throw new Exception("Erro ao alterar LoteCorte.");

        // The untracked row is passed to Update, which attaches it and marks every property
        // modified. When no row matches, nothing is saved and the dto is still returned.
        var entity = await _repository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == id);
        if (entity != null)
        {
            dto.Adapt(entity);
            entity.DatAlteracao = BrasiliaTime.Now;
            entity.CodUsuarioAlteracao = dto.User;
            _repository.Entity.Update(entity);
            await _repository.Context.SaveChangesAsync();
        }
        return dto;
    }

    public async Task DeleteLoteCorte(Guid id, Guid userId)
    {
        await _repository.Delete(id, userId);
    }
}
