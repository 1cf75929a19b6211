/*
 * Exposes read endpoints for Rateio records. Three routes query the Rateio set directly through
 * the repository's EF Core context with AsNoTracking. The other two delegate to IRateioService,
 * and one of those also passes the property id from the base controller's GetIdPropriedade. Every
 * action uses the same try/catch, returning 200 with the data or 400 carrying only the exception
 * message.
 */
using SolvoRa.Application.Interfaces.Repositories;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using Microsoft.EntityFrameworkCore;
using SolvoRa.WebAPI.Responses;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities;

namespace SolvoRa.WebAPI.Controllers;

[ApiController]
[SwaggerTag("Operações de Rateio")]
public class RateioController(
    IRepository<EntityBase> repository,
    IRateioService service) : ApiBaseController
{
    /// <summary>
    /// Holds the service used only by the getByVisitaItem and Volumoso routes; the remaining routes
    /// skip it and read through the repository's context.
    /// </summary>
    private readonly IRateioService _service = service;
    /// <summary>
    /// Used only through its Context property, to open the Rateio set directly without going
    /// through a service.
    /// </summary>
    private readonly IRepository<EntityBase> _repository = repository;

    /// <summary>
    /// Pode utilizar com Sincronização 2
    /// </summary>
    [HttpGet]
    [Route("api/Rateio/getRateio/{codVisita:guid}/{codItem:guid}/{rowidRateio:guid}")]
    public async Task<IActionResult> Get(Guid codVisita, Guid codItem, Guid rowidRateio)
    {
        try
        {
            // All three ids must match; when nothing matches, the caller gets status 200 with an
            // empty list, not 404.
            var result = await _repository.Context.Set<Domain.Entities.TabelasRateio.Rateio>()
                .AsNoTracking()
                .Where(w => w.CodVisita == codVisita && w.CodItem == codItem && w.RowId == rowidRateio)
                .ToListAsync();

            return Ok(new DefaultPaginatedResponse(result));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    /// <summary>
    /// The literal "ambiental" segment keeps this route apart from the service-backed
    /// getByVisitaItem route; all these actions are Get overloads, so the route templates alone
    /// decide which one runs.
    /// </summary>
    [HttpGet]
    [Route("api/Rateio/getByVisitaItem/ambiental/{codVisita:guid}/{codItem:guid}")]
    public async Task<IActionResult> Get(Guid codVisita, Guid codItem)
    {
        try
        {
            // Same query as the three-id route without the RowId filter, so it returns every
            // Rateio of the visit and item.
            var result = await _repository.Context.Set<Domain.Entities.TabelasRateio.Rateio>()
                .AsNoTracking()
                .Where(w => w.CodVisita == codVisita && w.CodItem == codItem)
                .ToListAsync();

            return Ok(new DefaultPaginatedResponse(result));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    /// <summary>
    /// codSafra is optional in the query string and is passed to the service as null when absent,
    /// together with the property id.
    /// </summary>
    [HttpGet]
    [Route("api/Rateio/getByVisitaItem/{codVisita:guid}/{codItem:guid}")]
    public async Task<IActionResult> Get(
        Guid codVisita,
        Guid codItem,
        [FromQuery] Guid? codSafra = null)
    {
        try
        {
            var rateios = await _service.GetByVisitaItem(GetIdPropriedade(), codVisita, codItem, codSafra);

            // Wraps the result in DefaultResponse rather than DefaultPaginatedResponse, so this
            // route's body shape differs from the sibling routes.
            return Ok(new DefaultResponse(rateios));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    /// <summary>
    /// Para rateios volumosos Soja e Milho, que vem direto do rateio diario
    /// Pode utilizar com Sincronização 2
    /// </summary>
    [HttpGet]
    [Route("api/Rateio/Volumoso/{codVisita:guid}/{codItem:guid}")]
    public async Task<IActionResult> GetRateioVolumoso(
        Guid codVisita,
        Guid codItem,
        [FromQuery] Guid? codSafra = null)
    {
        try
        {
            // Unlike GetByVisitaItem, no property id is passed; the service receives only the
            // visit, the item and the optional safra.
            var rateios = await _service.GetRateioVolumoso(codVisita, codItem, codSafra);

            return Ok(new DefaultPaginatedResponse(rateios));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }


    /// <summary>
    /// Reads the Rateio rows whose RowId equals the route id and returns them paginated; nothing is
    /// written, even though the action is mapped to PUT.
    /// </summary>
    [HttpPut]
    [Route("api/Rateio/PorItemRateio/{id:guid}")]
    public async Task<IActionResult> Get(Guid id)
    {
        try
        {
            var result = await _repository.Context.Set<Domain.Entities.TabelasRateio.Rateio>()
                .AsNoTracking()
                .Where(w => w.RowId == id)
                .ToListAsync();

            return Ok(new DefaultPaginatedResponse(result));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }
}
