/*
 * Looks up CulturaReturnDto records by Guid, returns all of them, or filters them by one or more
 * atividade Guids.
 */
using SolvoRa.Application.Dtos.Cultura;

namespace SolvoRa.Application.Interfaces.Services;

public interface ICulturaService
{
    Task<CulturaReturnDto> GetById(Guid id);
    Task<List<CulturaReturnDto>> GetAll();
    Task<List<CulturaReturnDto>> GetByAtividades(IList<Guid> codAtividades);
    /// <summary>
    /// This overload takes a single atividade Guid plus a tipoCultura string as a second filter.
    /// </summary>
    Task<List<CulturaReturnDto>> GetByAtividade(Guid codAtividade, string tipoCultura);
    Task<List<CulturaReturnDto>> GetByAtividadesVolumoso(IList<Guid> codAtividades);
}
