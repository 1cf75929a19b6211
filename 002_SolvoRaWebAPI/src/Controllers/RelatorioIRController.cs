/*
 * Serves IR report data for the property returned by the base controller's GetIdPropriedade. Each
 * request is forwarded to IPropriedadeService, and its result is returned as is inside a 200,
 * without the DefaultResponse wrapper that is used for errors. All endpoints are POST, and only
 * the cost-composition route reads a body: a required filter DTO that is passed along with the
 * property id. Any exception becomes a 400 with only its message.
 */
using System.ComponentModel.DataAnnotations;
using SolvoRa.Application.Dtos.Relatorios;
using SolvoRa.Application.Dtos.RelatorioIR;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities;
using SolvoRa.WebAPI.Responses;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using Microsoft.Extensions.Logging;

namespace SolvoRa.WebAPI.Controllers;

[ApiController]
[SwaggerTag("Relatórios de IR")]
public class RelatorioIRController(IPropriedadeService service) : ApiBaseController
{
    /// <summary>
    /// The single IPropriedadeService instance that every action in this controller calls.
    /// </summary>
    private readonly IPropriedadeService _relatorioIRService = service;

    [HttpPost]
    [Route("api/RelatorioIR/PropArea")]
    public async Task<IActionResult> GetRelatorioIRPropriedadeArea()
    {
        try
        {

            // The property id is read inside the try, so a failure in GetIdPropriedade also ends
            // up as a 400.
            var id = GetIdPropriedade();
            var result = await _relatorioIRService.GetByIdPropriedadeAreaData(id);

            // The result is returned unwrapped, so the response body has whatever shape the
            // service returns.
            return Ok(result);
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpPost]
    [Route("api/RelatorioIR/talhao")]
    public async Task<IActionResult> GetRelatorioTalhao()
    {
        try
        {

            var result = await _relatorioIRService.GetRelatorioTalhao(GetIdPropriedade());
            return Ok(result);
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpPost]
    [Route("api/RelatorioIR/valorRebanhoProducao")]
    public async Task<IActionResult> GetRelatorioValorRebanhoProducao()
    {
        try
        {
            var result = await _relatorioIRService.GetRelatorioValorRebanhoProducao(GetIdPropriedade());

            return Ok(result);
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpPost]
    [Route("api/RelatorioIR/valorRebanhoServico")]
    public async Task<IActionResult> GetRelatorioValorRebanhoServico()
    {
        try
        {
            var result = await _relatorioIRService.RelatorioIrValorRebanhoServico(GetIdPropriedade());

            return Ok(result);
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpPost]
    [Route("api/RelatorioIR/AreaProd")]
    public async Task<IActionResult> GetRelatorioAreaProdutiva()
    {
        try
        {
            var result = await _relatorioIRService.GetRelatorioAreaProdutiva(GetIdPropriedade());
            return Ok(result);
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    /// <summary>
    /// This route sits outside the api/RelatorioIR prefix and is reached at api/ComposicaoCustos.
    /// </summary>
    [HttpPost]
    [Route("api/ComposicaoCustos")]
    public async Task<IActionResult> PostComposicaoCustos(
        [FromBody][Required] ComposicaoCustosFiltroDto filtro)
    {
        try
        {
            var result = await _relatorioIRService.GetComposicaoCustos(GetIdPropriedade(), filtro);
            return Ok(result);
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }
}
