/*
 * Exposes two read-only cash-flow endpoints that pass a Guid and a category from the URL to the
 * injected service and wrap its result in a response envelope with a fixed "OK!" status block. The
 * plain listing goes into a paginated envelope and the date-bounded report into a default one. Any
 * exception from the service becomes a 400 Bad Request carrying only the exception message.
 */
#nullable disable

using SolvoRa.Application.Dtos.FluxoCaixa;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.WebAPI.Responses;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;

namespace SolvoRa.WebAPI.Controllers;

[ApiController]
[SwaggerTag("Operações de Fluxo de Caixa")]
public class FluxoCaixaController : ApiBaseController
{
    /// <summary>
    /// Set once by the constructor and shared by both actions, so the controller itself keeps no
    /// per-request state.
    /// </summary>
    private readonly IFluxoCaixaService _fluxoCaixaService;

    #region DI
    public FluxoCaixaController(IFluxoCaixaService service)
    {
        _fluxoCaixaService = service;
    }
    #endregion

    /// <summary>
    /// Because of the Guid constraint, a malformed id fails route matching and this action never
    /// runs, so that request never reaches the catch below.
    /// </summary>
    [HttpGet]
    [Route("api/FluxoCaixa/{id:Guid}/{categoria}")]
    public async Task<IActionResult> GetFluxoCaixaByPropriedadeCategoria(Guid id, string categoria)
    {
        try
        {
            List<FluxoCaixaDto> returnDto = await _fluxoCaixaService.ObterFluxoCaixaPorPropriedade(id, categoria);

            DefaultPaginatedResponse response = new(returnDto, new Response(1, "OK!", Array.Empty<object>(), null));
            return Ok(response);
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    /// <summary>
    /// Both dates must satisfy the DateTime route constraint, but their order is not checked here,
    /// so a start date after the end date goes to the service unchanged.
    /// </summary>
    [HttpGet]
    [Route("api/FluxoCaixa/Relatorio/{id:Guid}/{categoria}/{dataInicio:DateTime}/{dataFim:DateTime}")]
    public async Task<IActionResult> GetRelatorioFluxoCaixa(Guid id, string categoria, DateTime dataInicio, DateTime dataFim)
    {
        try
        {
            // Call the service to get the relatorio
            var relatorioDto = await _fluxoCaixaService.ObterRelatorioFluxoCaixa(id, categoria, dataInicio, dataFim);

            DefaultResponse response = new(relatorioDto, new Response(1, "OK!", Array.Empty<object>(), null));
            return Ok(response);
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }
}
