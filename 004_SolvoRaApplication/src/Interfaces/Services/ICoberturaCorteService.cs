/*
 * Declares delete, create and list operations for a property's CoberturaCorte records, plus a
 * query narrowed by an EstacaoMonta row id, a Guid array of categorias and an isDiagnostico flag.
 */
using SolvoRa.Application.Dtos.CoberturaCorte;

namespace SolvoRa.Application.Interfaces.Services;

public interface ICoberturaCorteService
{
    Task DeleteCoberturaCorte(Guid id, Guid userId);
    Task<CreateCoberturaCorteDto> CreateCoberturaCorte(Guid idPropriedade, CreateCoberturaCorteDto dto);
    Task<List<CoberturaCorteDto>> GetAllCoberturaCorte(Guid idPropriedade);
    Task<List<CoberturaCorteDto>> GetCoberturasPorEstacaoMonta(Guid idPropriedade, Guid estacaoMontaRowId, Guid[] categorias, bool isDiagnostico);
}
