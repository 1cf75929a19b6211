/*
 * Exposes read-only endpoints over four rateio tables: the rateio itself, its items, online items
 * and item observations, each with a list route and a by-id route. Every action makes a single
 * ITabelasRateioService call, wraps the result in DefaultResponse with code 1, and maps any
 * exception to 400 with the exception message. No action passes the caller's property id, so
 * results are not scoped by GetIdPropriedade the way other controllers scope theirs.
 */
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.WebAPI.Responses;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using System.Threading.Tasks;

namespace SolvoRa.WebAPI.Controllers;

[ApiController]
[SwaggerTag("Operações de Tabelas Rateio")]
public class TabelasRateioController(ITabelasRateioService service) : ApiBaseController
{
    /// <summary>
    /// This is the controller's only dependency, and all eight actions go through it.
    /// </summary>
    private readonly ITabelasRateioService _service = service;

    [HttpGet, Route("api/Rateio")]
    public async Task<IActionResult> GetAllRateio()
    {
        try
        {
            // Returns the full list with no property scoping, wrapped in DefaultResponse rather
            // than the paginated wrapper that other list endpoints use.
            var response = await _service.GetAllRateio();

            return Ok(new DefaultResponse(response, new Response(1, "OK!")));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    /// <summary>
    /// The :Guid constraint means a malformed id does not match this route, so it never reaches the
    /// catch block.
    /// </summary>
    [HttpGet, Route("api/Rateio/{id:Guid}")]
    public async Task<IActionResult> GetByIdRateio(Guid id)
    {
        try
        {
            // Whatever the service returns for an unknown id, including null, is sent with a 200
            // and the OK message.
            var response = await _service.GetByIdRateio(id);

            return Ok(new DefaultResponse(response, new Response(1, "OK!")));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpGet, Route("api/RateioItems")]
    public async Task<IActionResult> GetAllRateioItems()
    {
        try
        {
            // Lists every rateio item the service returns, unfiltered, in the same wrapper as the
            // rateio list.
            var response = await _service.GetAllRateioItems();

            return Ok(new DefaultResponse(response, new Response(1, "OK!")));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpGet, Route("api/RateioItems/{id:Guid}")]
    public async Task<IActionResult> GetByIdRateioItems(Guid id)
    {
        try
        {
            // The item is looked up by id alone, with no link checked to a parent rateio.
            var response = await _service.GetByIdRateioItems(id);

            return Ok(new DefaultResponse(response, new Response(1, "OK!")));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpGet, Route("api/RateioItemOnline")]
    public async Task<IActionResult> GetAllRateioItemOnline()
    {
        try
        {
            // The online items list follows the same pattern, with no arguments and no scoping.
            var response = await _service.GetAllRateioItemOnline();

            return Ok(new DefaultResponse(response, new Response(1, "OK!")));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpGet, Route("api/RateioItemOnline/{id:Guid}")]
    public async Task<IActionResult> GetByIdRateioItemOnline(Guid id)
    {
        try
        {
            // The online item lookup is by id only, and its errors surface as 400 with the
            // service's message.
            var response = await _service.GetByIdRateioItemOnline(id);

            return Ok(new DefaultResponse(response, new Response(1, "OK!")));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpGet, Route("api/RateioItemObservacao")]
    public async Task<IActionResult> GetAllRateioItemObservacao()
    {
        try
        {
            // The observation list takes no filter, so every observation the service returns is
            // sent back.
            var response = await _service.GetAllRateioItemObservacao();

            return Ok(new DefaultResponse(response, new Response(1, "OK!")));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpGet, Route("api/RateioItemObservacao/{id:Guid}")]
    public async Task<IActionResult> GetByIdRateioItemObservacao(Guid id)
    {
        try
        {
            // The observation lookup is by id alone, and an error in it becomes a 400 rather than
            // an unhandled failure.
            var response = await _service.GetByIdRateioItemObservacao(id);

            return Ok(new DefaultResponse(response, new Response(1, "OK!")));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }
}
