/*
 * Manages OvCorteLote lots of a property through a generic repository, mapping between entities
 * and DTOs with Mapster. Methods that take a property Guid resolve it with GetPropriedadeTecnicoId
 * and use the result as CodPropriedade for filtering and for new rows. Two reads exist:
 * GetAllLoteOvinoCorte returns every lot with Disabled set and sorted, while LoteOvinoCorte
 * returns only lots with neither DatDesativacao nor DatExclusao, unsorted. Writes are committed
 * through the repository Context in the same call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SolvoRa.Application.Dtos.LoteOvinoCorte;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaCorte;
using Mapster;
using Microsoft.EntityFrameworkCore;

namespace SolvoRa.Application.Services;

internal partial class LoteOvinoCorteService : ILoteOvinoCorteService
{
    private readonly IRepository<OvCorteLote> _repository;

    public LoteOvinoCorteService(IRepository<OvCorteLote> repository)
    {
        _repository = repository;
    }

    /// <summary>
    /// Removal is left to the repository's Delete, which receives the acting user's id together
    /// with the lot id.
    /// </summary>
    public async Task DeleteLoteOvinoCorte(Guid id, Guid userId)
    {
        await _repository.Delete(id, userId);
    }

    public async Task<List<LoteOvinoCorteDto>> GetAllLoteOvinoCorte(Guid idPropriedade)
    {
        var propriedadeTecnicoId = await _repository.GetPropriedadeTecnicoId(idPropriedade);
        // Include loads the category so the loop can copy its FlgSexo into each lot.
        var loteOvinoCorteList = await _repository.Entity
            .AsNoTracking()
            .Include(i => i.CodCorteAnimalCategoriaNavigation)
            .Where(x => x.CodPropriedade == propriedadeTecnicoId)
            .ToListAsync();

        foreach (var item in loteOvinoCorteList)
        {
            item.FLG_SEXO = item.CodCorteAnimalCategoriaNavigation.FlgSexo;
            item.Disabled = item.DatExclusao.HasValue;
        }

        // A null DatExclusao sorts before any date, so lots without an exclusion date come first,
        // then excluded ones by exclusion date, ties broken by NmLote; e.g. Bravo(null),
        // Alfa(null), Delta(excluded) give Alfa, Bravo, Delta.
        return loteOvinoCorteList
            .OrderBy(o => o.DatExclusao)
            .ThenBy(o => o.NmLote)
            .Adapt<List<LoteOvinoCorteDto>>();
    }

    public async Task<List<LoteOvinoCorteDto>> LoteOvinoCorte(Guid idPropriedade)
    {
        var propriedadeTecnicoId = await _repository.GetPropriedadeTecnicoId(idPropriedade);
        // Deactivated and excluded rows are filtered out in the query itself, so Disabled is not
        // set here and no ordering is applied.
        var loteOvinoCorteList = await _repository.Entity
            .AsNoTracking()
            .Include(i => i.CodCorteAnimalCategoriaNavigation)
            .Where(x => x.CodPropriedade == propriedadeTecnicoId && x.DatDesativacao == null && x.DatExclusao == null)
            .ToListAsync();

        foreach (var item in loteOvinoCorteList) item.FLG_SEXO = item.CodCorteAnimalCategoriaNavigation.FlgSexo;

        return loteOvinoCorteList.Adapt<List<LoteOvinoCorteDto>>();
    }

    public async Task<CreateLoteOvinoCorteDto> CreateLoteOvinoCorte(Guid idPropriedade, CreateLoteOvinoCorteDto dto)
    {
        var entity = dto.Adapt<OvCorteLote>();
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

    public async Task<UpdateLoteOvinoCorteDto> UpdateLoteOvinoCorte(Guid id, UpdateLoteOvinoCorteDto dto)
    {
        // The route id must be non-empty and equal to the dto's RowId before anything is read.
        if (id == Guid.Empty || id != dto.RowId)
            throw new Exception("Erro ao alterar LoteOvinoCorte.");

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
}
