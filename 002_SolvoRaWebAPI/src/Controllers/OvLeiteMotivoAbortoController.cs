/*
 * Serves the list of abortion reasons through a single GET that takes no property or user input.
 * The service result is wrapped in the paginated envelope with code 1, and any exception is mapped
 * to a 400 with its message.
 */
using SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.WebAPI.Responses;

using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Authorization;

using Swashbuckle.AspNetCore.Annotations;

using System.ComponentModel.DataAnnotations;

namespace SolvoRa.WebAPI.Controllers;

/// <summary>
/// Operações relacionadas aos Motivos de Abortos em Ovinos/Caprinos - OvLeiteMotivoAborto
/// </summary>
[ApiController]
[SwaggerTag("Operações de Ovinocaprinocultura de Leite Motivo Aborto")]
public class OvLeiteMotivoAbortoController : ApiBaseController
{
    private readonly IOvLeiteMotivoAbortoService _service;
    public OvLeiteMotivoAbortoController(IOvLeiteMotivoAbortoService service)
    {
        _service = service;
    }

    /// <summary>
    /// Obter todos os Motivos de Abortos - OvLeiteMotivoAborto
    /// </summary>
    /// <returns></returns>
    [HttpGet]
    [Route("api/OvLeiteMotivoAborto")]
    public async Task<IActionResult> GetOvLeiteMotivoAborto()
    {
        try
        {
            // The service call takes no arguments, so nothing this action passes narrows the list.
            var response = await _service.GetOvLeiteMotivoAborto();
            return Ok(new DefaultPaginatedResponse(response, new Response(1, "OK!")));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }
}
