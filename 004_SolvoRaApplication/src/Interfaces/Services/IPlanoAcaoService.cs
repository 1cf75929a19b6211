/*
 * Declares the async contract for PlanoAcao records and their statuses: create, list all or by
 * meta id, fetch by id, update and delete.
 */
using SolvoRa.Application.Dtos.Planejamento;
using SolvoRa.Application.Requests.PlanoAcao;
namespace SolvoRa.Application.Interfaces.Services;
public interface IPlanoAcaoService
{

Task<Guid> Create(PlanoAcaoRequest request);
    Task<List<PlanoAcaoReturnDto>> GetAllPlanoAcao();
    Task<List<PlanoAcaoReturnDto>> GetPlanoAcaoByMeta(Guid id);
    Task<List<PlanoAcaoStatusReturnDto>> GetAllPlanoAcaoStatus();
    Task<PlanoAcaoReturnDto> GetByIdPlanoAcao(Guid id);
    Task<PlanoAcaoStatusReturnDto> GetByIdPlanoAcaoStatus(Guid id);
    Task<PlanoAcaoReturnDto> UpdateByIdPlanoAcao(Guid id, PlanoAcaoReturnDto dto);
    /// <summary>
    /// Returns a bare Task with no result value, and needs a userId along with the record id.
    /// </summary>
    Task DeleteByIdPlanoAcao(Guid id, Guid userId);
}
