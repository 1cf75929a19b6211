/*
 * Returns the ResultViewDataQuality inconsistency entries for a user Guid.
 */
using SolvoRa.Domain.Entities.DataQuality;

namespace SolvoRa.Application.Interfaces.Services;

public interface IDqRegraService
{
    Task<List<ResultViewDataQuality>> GetInconsistencias(Guid idUser);
}
