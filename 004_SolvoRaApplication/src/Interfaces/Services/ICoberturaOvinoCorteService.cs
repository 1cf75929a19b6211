/*
 * Declares delete, create, list and update operations for a property's CoberturaOvinoCorte
 * records, plus a query filtered by EstacaoMonta row id, categorias and an isDiagnostico flag.
 */
using SolvoRa.Application.Dtos.CoberturaOvinoCorte;

namespace SolvoRa.Application.Interfaces.Services;

public interface ICoberturaOvinoCorteService
{
    Task DeleteCoberturaOvinoCorte(Guid id, Guid userId);
    Task<CreateCoberturaOvinoCorteDto> CreateCoberturaOvinoCorte(Guid idPropriedade, CreateCoberturaOvinoCorteDto dto);
    Task<List<CoberturaOvinoCorteDto>> GetAllCoberturaOvinoCorte(Guid idPropriedade);
    Task<List<CoberturaOvinoCorteDto>> GetCoberturasPorEstacaoMonta(Guid idPropriedade, Guid estacaoMontaRowId, Guid[] categorias, bool isDiagnostico);
    /// <summary>
    /// The record's Guid travels separately from the DTO, and the call returns an
    /// UpdateCoberturaOvinoCorteDto.
    /// </summary>
    Task<UpdateCoberturaOvinoCorteDto> UpdateCoberturaOvinoCorte(Guid id, UpdateCoberturaOvinoCorteDto dto);
}
