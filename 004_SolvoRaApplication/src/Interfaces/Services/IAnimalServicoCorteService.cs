/*
 * Contract for service records: create and list take idPropriedade, and update and delete address
 * one record by Guid.
 */
using SolvoRa.Application.Dtos.AnimalServicoCorte;

namespace SolvoRa.Application.Interfaces.Services;

public interface IAnimalServicoCorteService
{
    Task DeleteAnimalServicoCorte(Guid id, Guid userId);
    Task<CreateAnimalServicoCorteDto> CreateAnimalServicoCorte(Guid idPropriedade, CreateAnimalServicoCorteDto dto);
    Task<List<AnimalServicoCorteDto>> GetAllAnimalServicoCorte(Guid idPropriedade);
    /// <summary>
    /// Adds a filtroAnimais string to idPropriedade and returns the same DTO type as the unfiltered
    /// list.
    /// </summary>
    Task<List<AnimalServicoCorteDto>> GetAnimalServico(Guid idPropriedade, string filtroAnimais);
    Task<UpdateAnimalServicoCorteDto> UpdateAnimalServicoCorte(Guid id, UpdateAnimalServicoCorteDto dto);

}
