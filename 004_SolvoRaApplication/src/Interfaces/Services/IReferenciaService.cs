/*
 * Declares async ReferenciaReturnDto list lookups: by planejamento id, by id with an optional
 * visita, or agendadas for a property.
 */
using SolvoRa.Application.Dtos.Referencia;

namespace SolvoRa.Application.Interfaces.Services;
public interface IReferenciaService
{
    Task<List<ReferenciaReturnDto>> GetReferenciasPlanejamento(Guid id);
    Task<List<ReferenciaReturnDto>> GetReferencias(Guid id, Guid? visita);
    Task<List<ReferenciaReturnDto>> ReferenciaAgendadas(Guid idPropriedade);
}
