/*
 * Maps HTTP requests for TipoCoberturaOvinoCorte records onto ITipoCoberturaOvinoCorteService:
 * list, create, update and delete, with no get-by-id action. Every action makes one service call
 * inside try/catch. On success it returns 200 with a DefaultResponse or DefaultPaginatedResponse;
 * on any failure it returns 400 with the exception message. Creation is scoped by
 * GetIdPropriedade, while the listing passes no property id.
 */
using SolvoRa.Application.Dtos.TipoCoberturaOvinoCorte;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.WebAPI.Responses;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using System.ComponentModel.DataAnnotations;

namespace SolvoRa.WebAPI.Controllers;

[ApiController]
[SwaggerTag("Operações de Tipo Cobertura Ovino Corte")]
public class TipoCoberturaOvinoCorteController : ApiBaseController
{
    private readonly ITipoCoberturaOvinoCorteService _service;

    public TipoCoberturaOvinoCorteController(ITipoCoberturaOvinoCorteService service)
    {
        _service = service;
    }

    [HttpGet, Route("api/TipoCoberturaOvinoCorte")]
    public async Task<IActionResult> GetAllTipoCoberturaOvinoCorte()
    {
        try
        {
            var retorno = await _service.GetAllTipoCoberturaOvinoCorte();
            return Ok(new DefaultPaginatedResponse(retorno, new Response(1, "OK!")));
        }
        catch (Exception e)
        {
            return BadRequest(new DefaultResponse(e.Message));
        }
    }

    /// <summary>
    /// With [ApiController], a missing or invalid body is rejected with a 400 before this action
    /// runs, so that error does not use the DefaultResponse shape.
    /// </summary>
    [HttpPost, Route("api/TipoCoberturaOvinoCorte")]
    public async Task<IActionResult> CreateTipoCoberturaOvinoCorte([FromBody][Required] CreateTipoCoberturaOvinoCorteDto dto)
    {
        try
        {
            // The caller's id is set on the DTO before the service call; update does the same,
            // while delete passes the id as an argument.
            dto.SetUser(LoggedInUserId());
            var retorno = await _service.CreateTipoCoberturaOvinoCorte(GetIdPropriedade(), dto);
            return Ok(new DefaultResponse(retorno, new Response(1, "O registro foi salvo com sucesso!")));
        }
        catch (Exception e)
        {
            return BadRequest(new DefaultResponse(e.Message));
        }
    }

    [HttpDelete, Route("api/TipoCoberturaOvinoCorte/{id:Guid}")]
    public async Task<IActionResult> DeleteTipoCoberturaOvinoCorte([FromRoute][Required] Guid id)
    {
        try
        {
            await _service.DeleteTipoCoberturaOvinoCorte(id, LoggedInUserId());
            // Delete returns no data, so the response carries a null payload with only the success
            // message.
            return Ok(new DefaultResponse(null, new Response(1, "O registro foi excluído com sucesso!")));
        }
        catch (Exception e)
        {
            return BadRequest(new DefaultResponse(e.Message));
        }
    }

    [HttpPut, Route("api/TipoCoberturaOvinoCorte/{id:Guid}")]
    public async Task<IActionResult> UpdateTipoCoberturaOvinoCorte([FromRoute][Required] Guid id, [FromBody][Required] UpdateTipoCoberturaOvinoCorteDto dto)
    {
        try
        {
            dto.SetUser(LoggedInUserId());
            var retorno = await _service.UpdateTipoCoberturaOvinoCorte(id, dto);
            return Ok(new DefaultResponse(retorno, new Response(1, "O registro foi salvo com sucesso!")));
        }
        catch (Exception e)
        {
            return BadRequest(new DefaultResponse(e.Message));
        }
    }
}
