/*
 * Returns the cover-situation list filtered by the tela query string, which is passed to the
 * service unchanged. Success yields the paginated envelope with code 1, and any exception yields a
 * 400 with its message.
 */
using SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.WebAPI.Responses;

using Microsoft.AspNetCore.Mvc;

using Swashbuckle.AspNetCore.Annotations;

using System.ComponentModel.DataAnnotations;

namespace SolvoRa.WebAPI.Controllers;

/// <summary>
/// Operações relacionadas as Situações de Cobertura em Ovinos/Caprinos de Leite - OvLeiteSituacaoCobertura
/// </summary>
[ApiController]
[SwaggerTag("Operações de Ovinocaprinocultura de Leite Situação Cobertura")]
public class OvLeiteSituacaoCoberturaController : ApiBaseController
{
    private readonly IOvLeiteSituacaoCoberturaService _service;
    public OvLeiteSituacaoCoberturaController(IOvLeiteSituacaoCoberturaService service)
    {
        _service = service;
    }

    /// <summary>
    /// Obter todos as Situações de Cobertura - OvLeiteSituacaoCobertura
    /// </summary>
    /// <returns></returns>
    [HttpGet]
    [Route("api/OvLeiteSituacaoCobertura")]
    public async Task<IActionResult> GetOvLeiteSituacaoCobertura([FromQuery] string tela)
    {
        try
        {
            // tela is the only input and no property or user id is added. As far as this action is
            // concerned, the same tela value therefore returns the same list for every caller.
            var response = await _service.GetOvLeiteSituacaoCobertura(tela);
            return Ok(new DefaultPaginatedResponse(response, new Response(1, "OK!")));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }
}
