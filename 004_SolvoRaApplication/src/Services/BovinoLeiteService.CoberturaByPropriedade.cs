/*
 * Loads the coberturas of living, unexcluded females on the property resolved from idPropriedade,
 * and counts their calves and finds their birth dates. It then optionally narrows them by
 * situation and birth status. The computed values are copied onto the narrowed rows, which are
 * mapped to DTOs.
 */
using SolvoRa.Application.Dtos.ProdutivoBovinoLeite;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.ProdutivoBovinoLeite;
using Mapster;
using Microsoft.EntityFrameworkCore;

namespace SolvoRa.Application.Services;

public partial class BovinoLeiteService : IBovinoLeiteService
{
    public async Task<List<CoberturaReturnDto>> GetCoberturaByPropriedade(Guid idPropriedade, string situacaoCobertura, int aParir)
    {

        Guid propriedadeTecnicoId = await _coberturaRepository.GetPropriedadeTecnicoId(idPropriedade);

        IQueryable<Cobertura> query = _coberturaRepository.Entity.AsNoTracking().Where(i => i.CodFemeaNavigation != null && i.CodFemeaNavigation.FlgAnimalMorto != true && i.CodFemeaNavigation.FlgAnimalAbate != true && i.CodFemeaNavigation.FlgAnimalVendido != true && i.CodFemeaNavigation.FlgNatimorto != true && i.CodFemeaNavigation.DatExclusao == null && i.CodFemeaNavigation.CodPropriedade == propriedadeTecnicoId && i.DatExclusao == null);

        var coberturas = await query.ToListAsync();

        foreach (var item in coberturas)
        {
            // Runs one count query and one date query per cobertura, so a property with n
            // coberturas issues 2n extra round trips.
            item.QTDE_CRIA = _animalRepository.Entity.AsNoTracking().Where(w => w.CodParto == item.RowId && w.DatExclusao == null).Count();
            item.DAT_PARTO = _partoRepository.Entity.AsNoTracking().Where(w => w.RowId == item.RowId && w.DatExclusao == null).Select(s => s.DatParto).FirstOrDefault();

            // A MinValue date, as FirstOrDefault yields when no row matches a non-nullable date,
            // is stored as null.
            if (item.DAT_PARTO == DateTime.MinValue)
            {
                item.DAT_PARTO = null;
            }
        }

        // situacaoCobertura must be non-null. A value naming neither situation leaves the query
        // with only the base filters.
        if (situacaoCobertura.Equals(SituacaoCobertura.NAO_DIAGNOSTICADO.ToString(), StringComparison.OrdinalIgnoreCase))
        {
            query = query
            .Include(i => i.Parto)
            .Where(w => w.CodSituacaoCobertura == SituacaoCobertura.NAO_DIAGNOSTICADO);
        }

        if (situacaoCobertura.Equals(SituacaoCobertura.PRENHE.ToString(), StringComparison.OrdinalIgnoreCase))
        {
            query = query
            .Include(i => i.Parto)
            .Where(w => w.CodSituacaoCobertura == SituacaoCobertura.PRENHE);
            // aParir 1 keeps pregnancies without a Parto and 2 keeps those with one. Any other
            // value adds no filter.
            switch (aParir)
            {
                case 1:
                    query = query.Where(w => w.Parto == null);
                    break;

                case 2:
                    query = query.Where(w => w.Parto != null);
                    break;

                default:
                    break;
            }

        }

        // AsNoTracking returns new instances here, so the values computed on the first list must
        // be matched back by RowId.
        var filtradas = await query.ToListAsync();

        foreach (var item in filtradas)
        {
            var calculada = coberturas.FirstOrDefault(c => c.RowId == item.RowId);
            if (calculada != null)
            {
                item.QTDE_CRIA = calculada.QTDE_CRIA;
                item.DAT_PARTO = calculada.DAT_PARTO;
            }
        }

        List<CoberturaReturnDto> result = filtradas.Adapt<List<CoberturaReturnDto>>();

        return result;
    }


}
