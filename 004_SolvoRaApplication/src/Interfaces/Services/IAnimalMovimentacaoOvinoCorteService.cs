/*
 * Movement contract over its own DTO types: create and list take idPropriedade, update and delete
 * take a record id, and two further operations work per property.
 */
using SolvoRa.Application.Dtos.AnimalMovimentacaoOvinoCorte;

namespace SolvoRa.Application.Interfaces.Services;

public interface IAnimalMovimentacaoOvinoCorteService
{
    Task DeleteAnimalMovimentacaoOvinoCorte(Guid id, Guid userId);
    Task<CreateAnimalMovimentacaoOvinoCorteDto> CreateAnimalMovimentacaoOvinoCorte(Guid idPropriedade, CreateAnimalMovimentacaoOvinoCorteDto dto);
    Task<List<AnimalMovimentacaoOvinoCorteDto>> GetAllAnimalMovimentacaoOvinoCorte(Guid idPropriedade);
    /// <summary>
    /// Takes only idPropriedade, with no unidade argument as in the bovine movement contract.
    /// </summary>
    Task<List<AnimalMovimentacaoOvinoCorteReturnDto>> GetAnimalMovimentacaoOvinoCorteEvolucaoRebanho(Guid idPropriedade);
    /// <summary>
    /// Returns a bare Task with no result and takes a referencia date.
    /// </summary>
    Task AnimalMovimentacaoOvinoCorteAtualizarLotes(Guid idPropriedade, DateTime referencia);
    /// <summary>
    /// Update receives no userId, unlike delete.
    /// </summary>
    Task<UpdateAnimalMovimentacaoOvinoCorteDto> UpdateAnimalMovimentacaoOvinoCorte(Guid id, UpdateAnimalMovimentacaoOvinoCorteDto dto);

}
