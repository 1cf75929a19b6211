/*
 * Contract for one record kind with paired plain and history reads. Create returns the new
 * record's Guid, and update takes and returns the same return DTO type.
 */
using SolvoRa.Application.Dtos.Planejamento;
using SolvoRa.Application.Requests.AnaliseSwot;

namespace SolvoRa.Application.Interfaces.Services;

public interface IAnaliseSwotService
{
    Task<Guid> Create(AnaliseSwotRequest request);
    Task<List<AnaliseSwotHisReturnDto>> GetAllAnaliseSwotHis();
    Task<List<AnaliseSwotReturnDto>> GetAllAnaliseSwot();
    Task<AnaliseSwotHisReturnDto> GetByIdAnaliseSwotHis(Guid id);
    Task<AnaliseSwotReturnDto> GetByIdAnaliseSwot(Guid id);
    /// <summary>
    /// Synchronous, unlike the other reads here. It filters by both an id and idPropriedade and
    /// returns a list.
    /// </summary>
    List<AnaliseSwotReturnDto> GetAnaliseSwotPlanejamento(Guid id, Guid idPropriedade);
    List<AnaliseSwotHisReturnDto> GetAnaliseSwotHisPlanejamento(Guid id, Guid idPropriedade);
    Task DeleteByIdAnaliseSwot(Guid id, Guid userId);
    Task<AnaliseSwotReturnDto> UpdateByIdAnaliseSwot(AnaliseSwotReturnDto dto);
}
