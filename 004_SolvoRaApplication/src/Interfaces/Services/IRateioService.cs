/*
 * Declares two async Rateio queries keyed by visita and item ids with an optional safra id. Only
 * GetRateioVolumoso defaults that id to null.
 */
using SolvoRa.Application.Dtos.Rateio;
using SolvoRa.Application.Dtos.TabelasRateio;

namespace SolvoRa.Application.Interfaces.Services;
public interface IRateioService
{
    Task<IEnumerable<RateioItemsDto>> GetByVisitaItem(Guid idPropriedade, Guid codVisita, Guid codItem, Guid? codSafra);
    Task<List<RateioItensReturnDto>> GetRateioVolumoso(Guid codVisita, Guid codItem, Guid? codSafra = null);
}
