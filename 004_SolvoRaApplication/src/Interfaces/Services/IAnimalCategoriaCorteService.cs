/*
 * Contract for category records: create and list are scoped by idPropriedade, while update and
 * delete address a single record by its own Guid.
 */
using SolvoRa.Application.Dtos.AnimalCategoriaCorte;

namespace SolvoRa.Application.Interfaces.Services;

public interface IAnimalCategoriaCorteService
{
    Task DeleteAnimalCategoriaCorte(Guid id, Guid userId);
    Task<CreateAnimalCategoriaCorteDto> CreateAnimalCategoriaCorte(Guid idPropriedade, CreateAnimalCategoriaCorteDto dto);
    Task<List<AnimalCategoriaCorteReturnDto>> GetAllAnimalCategoriaCorte(Guid idPropriedade);
    /// <summary>
    /// Yields only an integer for the property, not any records.
    /// </summary>
    Task<int> GetAnimalCategoriaCorteVerificaLotes(Guid idPropriedade);
    Task<UpdateAnimalCategoriaCorteDto> UpdateAnimalCategoriaCorte(Guid id, UpdateAnimalCategoriaCorteDto dto);
}
