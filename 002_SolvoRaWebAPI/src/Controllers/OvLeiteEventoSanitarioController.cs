/*
 * Exposes two HTTP endpoints for sanitary events of the property resolved by the base controller:
 * a query by event date and a create. Each action forwards to the injected service and wraps the
 * result in a response envelope with code 1. Any exception becomes a 400 that carries only the
 * exception message.
 */
using SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.WebAPI.Responses;

using Microsoft.AspNetCore.Mvc;

using Swashbuckle.AspNetCore.Annotations;

using System.ComponentModel.DataAnnotations;

namespace SolvoRa.WebAPI.Controllers;

/// <summary>
/// Operações relacionadas aos Eventos Sanitários em Ovinos/Caprinos de Leite - OvLeiteEventoSanitario
/// </summary>
[ApiController]
[SwaggerTag("Operações de Ovinocaprinocultura de Leite Evento Sanitário")]
public class OvLeiteEventoSanitarioController : ApiBaseController
{
    private readonly IOvLeiteEventoSanitarioService _service;
    public OvLeiteEventoSanitarioController(IOvLeiteEventoSanitarioService service)
    {
        _service = service;
    }

    /// <summary>
    /// Obter os eventos sanitários por data - OvLeiteEventoSanitario
    /// </summary>
    /// <param name="datEvento"></param>
    /// <returns></returns>
    [HttpGet]
    [Route("api/OvLeiteEventoSanitario/getByDatEventoSanitario")]
    public async Task<IActionResult> GetByDatEventoSanitario([FromQuery] DateTime datEvento)
    {
        try
        {
            // The property id comes from GetIdPropriedade rather than from the query, so a caller
            // can only choose the date. A datEvento that cannot be parsed is rejected by
            // [ApiController] model validation before this line runs.
            var response = await _service.GetByDatEventoSanitario(GetIdPropriedade(), datEvento);
            return Ok(new DefaultPaginatedResponse(response, new Response(1, "OK!")));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    /// <summary>
    /// Criar um novo registro de Evento Sanitário - OvLeiteEventoSanitario
    /// </summary>
    /// <param name="dto"></param>
    /// <returns></returns>
    [HttpPost]
    [Route("api/OvLeiteEventoSanitario")]
    public async Task<IActionResult> CreateOvLeiteEventoSanitario([FromBody, Required] CreateOvLeiteEventoSanitarioDto dto)
    {
        try
        {
            // SetUser must run before the service call so the created record carries the caller's
            // id. Only the DTO is passed on here; no property id from the base controller goes
            // with it.
            dto.SetUser(LoggedInUserId());
            var response = await _service.CreateOvLeiteEventoSanitario(dto);
            return Ok(new DefaultResponse(response, new Response(1, "O registro foi salvo com sucesso!")));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }
}
