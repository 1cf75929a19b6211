/*
 * Updates one record by Guid and reads chart DTOs filtered by unidade, an optional date range and
 * a Guid array of categorias.
 */
using SolvoRa.Application.Dtos.CorteValoresAnimais;

namespace SolvoRa.Application.Interfaces.Services;

public interface IBovinoCorteService
{
    Task<UpdateCorteValoresAnimaisDto> UpdateCorteValoresAnimais(Guid id, UpdateCorteValoresAnimaisDto dto);
    Task<List<CorteCaloresAnimaisGraficoDto>> VlrBovinoCorteGraf(string unidade, DateTime? datInicial, DateTime? datFinal, Guid[] categorias);

}
