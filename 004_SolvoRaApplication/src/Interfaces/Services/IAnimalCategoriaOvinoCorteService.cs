/*
 * Same shape as the other category contract but over its own DTO types: create and list take
 * idPropriedade, and update and delete take a record id.
 */
using SolvoRa.Application.Dtos.AnimalCategoriaOvinoCorte;

namespace SolvoRa.Application.Interfaces.Services;

public interface IAnimalCategoriaOvinoCorteService
{
    Task DeleteAnimalCategoriaOvinoCorte(Guid id, Guid userId);
    Task<CreateAnimalCategoriaOvinoCorteDto> CreateAnimalCategoriaOvinoCorte(Guid idPropriedade, CreateAnimalCategoriaOvinoCorteDto dto);
    /// <summary>
    /// Yields only an integer for the property, with no records returned.
    /// </summary>
    Task<int> AnimalCategoriaOvinoCorteVerificaLotes(Guid idPropriedade);
    Task<List<AnimalCategoriaOvinoCorteDto>> GetAllAnimalCategoriaOvinoCorte(Guid idPropriedade);
    Task<UpdateAnimalCategoriaOvinoCorteDto> UpdateAnimalCategoriaOvinoCorte(Guid id, UpdateAnimalCategoriaOvinoCorteDto dto);
}
