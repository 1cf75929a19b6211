/*
 * Service-record contract whose list read is always filtered by a string, with an extra batch
 * operation over arrays.
 */
using SolvoRa.Application.Dtos.AnimalServicoOvinoCorte;

namespace SolvoRa.Application.Interfaces.Services;

public interface IAnimalServicoOvinoCorteService
{
    Task DeleteAnimalServicoOvinoCorte(Guid id, Guid userId);
    Task<CreateAnimalServicoOvinoCorteDto> CreateAnimalServicoOvinoCorte(Guid idPropriedade, CreateAnimalServicoOvinoCorteDto dto);
    /// <summary>
    /// Batch call: one datMovimentacao applies to the whole input array, and an array of the same
    /// DTO type comes back.
    /// </summary>
    Task<MovimentarAnimalServicoOvinoCorteDto[]> AnimalServicoOvinoCorteMovimentarAnimal(MovimentarAnimalServicoOvinoCorteDto[] dto, DateTime datMovimentacao);
    Task<List<AnimalServicoOvinoCorteDto>> GetAllAnimalServicoOvinoCorte(Guid idPropriedade, string filtroAnimais);
    /// <summary>
    /// Update reuses the movement DTO type rather than a dedicated update DTO.
    /// </summary>
    Task<MovimentarAnimalServicoOvinoCorteDto> UpdateAnimalServicoOvinoCorte(Guid id, MovimentarAnimalServicoOvinoCorteDto dto);

}
