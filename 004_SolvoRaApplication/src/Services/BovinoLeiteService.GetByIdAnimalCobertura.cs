/*
 * Builds read-only results for the service and returns them as DTOs mapped with Mapster.
 * GetAllValoresAnimais merges a property's stored ValoresAnimais rows with zero-valued
 * placeholders for every category that has no row. The GetById methods each load one record by
 * RowId, skipping rows with DatExclusao set and eager-loading the navigations the DTO mapping
 * reads. GetByIdCobertura also sets a predicted calving date before mapping.
 */
using SolvoRa.Application.Dtos.ProdutivoBovinoLeite;
using SolvoRa.Application.Dtos.ProdutivoBovinoLeite.ValoresAnimais;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.ProdutivoBovinoLeite;
using SolvoRa.Domain.Consts;
using Mapster;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace SolvoRa.Application.Services;

public partial class BovinoLeiteService : IBovinoLeiteService
{
    public async Task<List<ValoresAnimaisReturnDto>> GetAllValoresAnimais(Guid idPropriedade)
    {
        // Every later filter and placeholder uses this resolved id, not idPropriedade itself.
        var propriedadeTecnicoId = await _valoresAnimaisRepository.GetPropriedadeTecnicoId(idPropriedade);

        // ToList runs the category query, but the Select after it is lazy. Enumerating listCat
        // again would build new placeholder objects, so it is enumerated only once, in the loop
        // below.
        var listCat = _valoresAnimaisRepository.Context.Set<CategoriaAnimal>()
           .AsNoTracking()
           .Where(w => w.DatExclusao == null)
           .OrderBy(o => o.DscNome)
           .ToList()
           .Select(s => new ValoresAnimais
           {
               CodCategoriaAnimal = s.RowId,
               CodPropriedade = propriedadeTecnicoId,
               NuVidaUtil = 0,
               VlrUnitario = 0
           });

        // Only rows whose category is itself not excluded are kept, which keeps this list aligned
        // with the categories in listCat.
        var list = await _valoresAnimaisRepository.Entity
            .Include(i => i.CodCategoriaAnimalNavigation)
            .AsNoTracking()
            .Where(w => w.DatExclusao == null && w.CodPropriedade == propriedadeTecnicoId && w.CodCategoriaAnimalNavigation != null && w.CodCategoriaAnimalNavigation.DatExclusao == null)
            .OrderBy(o => o.CodCategoriaAnimalNavigation.DscNome)
            .ToListAsync();

        // Example: categories A, B and C, with a stored row only for B. The result is B's stored
        // row, then placeholders for A and C, in name order. The stored rows come first, so the
        // combined list is not fully sorted by name.
        foreach (var categoriaAnimal in listCat)
        {
            // Both lists carry the same property id, so in practice this matches on category
            // alone.
            if (!list.Any(w => w.CodPropriedade == categoriaAnimal.CodPropriedade && w.CodCategoriaAnimal == categoriaAnimal.CodCategoriaAnimal))
            {
                // A fresh id is made on each call, so a placeholder's RowId differs between calls
                // until a row is stored.
                categoriaAnimal.RowId = Guid.NewGuid();
                list.Add(categoriaAnimal);
            }
        }

        return list.Adapt<List<ValoresAnimaisReturnDto>>();
    }

    public async Task<AbortoReturnDto?> GetByIdAborto(Guid id)
    {
        // The single-record lookups below share this pattern. They filter on both DatExclusao and
        // RowId, and the Includes supply the related data the DTO mapping reads.
        var obj = await _abortoRepository.Entity
            .Include(x => x.CodCoberturaNavigation)
            .AsNoTracking()
            .Where(x => x.DatExclusao == null && x.RowId == id)
            .FirstOrDefaultAsync();

        return obj.Adapt<AbortoReturnDto>();
    }

    public async Task<AnaliseLeiteReturnDto?> GetByIdAnaliseLeite(Guid id)
    {
        var obj = await _analiseLeiteRepository.Entity
            .Include(x => x.CodTanqueNavigation)
            .Include(x => x.CodAnimalNavigation)
            .Include(x => x.CodPropriedadeNavigation)
            .AsNoTracking()
            .Where(x => x.DatExclusao == null && x.RowId == id)
            .FirstOrDefaultAsync();

        return obj.Adapt<AnaliseLeiteReturnDto>();
    }

    public async Task<AnimalReturnDto?> GetByIdAnimal(Guid id)
    {
        var obj = await _animalRepository.Entity
            .Include(x => x.CodTipoUsoNavigation)
            .Include(x => x.CodSituacaoCoberturaNavigation)
            .Include(x => x.CodRacaNavigation)
            .Include(x => x.CodPropriedadeNavigation)
            .Include(x => x.CodPartoNavigation)
            .Include(x => x.CodLoteProducaoNavigation)
            .Include(x => x.CodEspecieNavigation)
            .Include(x => x.CodCategoriaAnimalNavigation)
            .AsNoTracking()
            .Where(x => x.DatExclusao == null && x.RowId == id)
            .FirstOrDefaultAsync();

        return obj.Adapt<AnimalReturnDto>();
    }

    public async Task<CategoriaAnimalReturnDto?> GetByIdCategoriaAnimal(Guid id)
    {
        // Unlike the other lookups, this one defers to the repository's GetById, with no
        // DatExclusao filter or Includes written here.
        var obj = await _categoriaAnimalRepository.GetById(id);
        return obj.Adapt<CategoriaAnimalReturnDto>();
    }

    public async Task<CMTReturnDto?> GetByIdCMT(Guid id)
    {
        var obj = await _cmtRepository.Entity
             .Include(x => x.CodAnimalNavigation)
             .Include(x => x.CodAnaliseLeiteNavigation)
             .AsNoTracking()
             .Where(x => x.DatExclusao == null && x.RowId == id)
             .FirstOrDefaultAsync();

        return obj.Adapt<CMTReturnDto>();
    }

    public async Task<CoberturaReturnDto?> GetByIdCobertura(Guid id)
    {
        var obj = await _coberturaRepository.Entity
            .Include(x => x.CodFemeaDoadoraNavigation)
            .Include(x => x.CodFemeaNavigation)
            .Include(x => x.CodMachoNavigation)
            .Include(x => x.CodSituacaoCoberturaNavigation)
            .AsNoTracking()
            .Where(x => x.DatExclusao == null && x.RowId == id)
            .FirstOrDefaultAsync();

        if (obj != null)
        {
            // Only PRENHE covers get the date computed. For other statuses, the female's stored
            // DatPrevisaoParto is mapped as loaded.
            if (obj.CodSituacaoCobertura == SituacaoCobertura.PRENHE)
                if (obj.CodFemeaNavigation != null)
                {
                    // The time of day is dropped before adding CommonConsts.DIAS_GESTACAO days, so
                    // a cover at 14:30 yields midnight of that day plus that many days. The query
                    // is untracked, so this value only reaches the returned DTO.
                    obj.CodFemeaNavigation.DatPrevisaoParto = new DateTime(obj.DatCobertura.Year, obj.DatCobertura.Month, obj.DatCobertura.Day).AddDays(CommonConsts.DIAS_GESTACAO);
                }
        }

        return obj.Adapt<CoberturaReturnDto>();
    }

    public async Task<ControleLeiteiroReturnDto?> GetByIdControleLeiteiro(Guid id)
    {
        var obj = await _controleLeiteiroRepository.Entity
            .Include(x => x.CodAnimalNavigation)
            .AsNoTracking()
            .Where(x => x.DatExclusao == null && x.RowId == id)
            .FirstOrDefaultAsync();

        return obj.Adapt<ControleLeiteiroReturnDto>();
    }

    public async Task<EspecieReturnDto?> GetByIdEspecie(Guid id)
    {
        // Same repository GetById path as GetByIdCategoriaAnimal, with no explicit DatExclusao
        // filter here.
        var obj = await _especieRepository.GetById(id);
        return obj.Adapt<EspecieReturnDto>();
    }

    public async Task<EventoSanitarioReturnDto?> GetByIdEventoSanitario(Guid id)
    {
        var obj = await _eventoSanitarioRepository.Entity
            .Include(x => x.CodAnimalNavigation)
            .Include(x => x.CodTipoEventoSanitarioNavigation)
            .AsNoTracking()
            .Where(x => x.DatExclusao == null && x.RowId == id)
            .FirstOrDefaultAsync();

        return obj.Adapt<EventoSanitarioReturnDto>();
    }
}
