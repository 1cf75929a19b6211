/*
 * Contract for movement records scoped by idPropriedade, covering create, list, update and delete
 * plus two property-wide operations.
 */
using SolvoRa.Application.Dtos.AnimalMovimentacaoCorte;

namespace SolvoRa.Application.Interfaces.Services;

public interface IAnimalMovimentacaoCorteService
{
    Task DeleteAnimalMovimentacaoCorte(Guid id, Guid userId);
    Task<CreateAnimalMovimentacaoCorteDto> CreateAnimalMovimentacaoCorte(Guid idPropriedade, CreateAnimalMovimentacaoCorteDto dto);
    Task<List<AnimalMovimentacaoCorteDto>> GetAllAnimalMovimentacaoCorte(Guid idPropriedade);
    /// <summary>
    /// Takes a unidade string besides idPropriedade and returns return DTOs rather than the plain
    /// list DTO.
    /// </summary>
    Task<List<AnimalMovimentacaoCorteReturnDto>> GetAnimalMovimentacaoCorteEvolucaoRebanho(Guid idPropriedade, string unidade);
    /// <summary>
    /// Despite the Get prefix, this returns a bare Task with no data and takes a referencia date.
    /// </summary>
    Task GetAnimalMovimentacaoCorteAtualizarLotes(Guid idPropriedade, DateTime referencia);
    /// <summary>
    /// Here update, like delete, also receives a userId.
    /// </summary>
    Task<UpdateAnimalMovimentacaoCorteDto> UpdateAnimalMovimentacaoCorte(Guid id, UpdateAnimalMovimentacaoCorteDto dto, Guid userId);

}
