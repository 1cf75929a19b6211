/*
 * Routes CRUD requests for TipoManejoCorte records to ITipoManejoCorteService; there is no
 * get-by-id endpoint. Listing and creation are both scoped by GetIdPropriedade from the base
 * controller. Create and update stamp LoggedInUserId onto the DTO before handing it to the
 * service. Any exception from the service becomes a 400 carrying just its message, and success
 * returns 200 with status code 1.
 */
using SolvoRa.Application.Dtos.TipoManejoCorte;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.WebAPI.Responses;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using System.ComponentModel.DataAnnotations;

namespace SolvoRa.WebAPI.Controllers;

[ApiController]
[SwaggerTag("Operações de Tipo Manejo Corte")]
public class TipoManejoCorteController : ApiBaseController
{
    private readonly ITipoManejoCorteService _service;

    public TipoManejoCorteController(ITipoManejoCorteService service)
    {
        _service = service;
    }

    [HttpGet, Route("api/TipoManejoCorte")]
    public async Task<IActionResult> GetAllTipoManejoCorte()
    {
        try
        {
            // The list goes out as a DefaultPaginatedResponse, while single-record results use
            // DefaultResponse.
            var retorno = await _service.GetAllTipoManejoCorte(GetIdPropriedade());
            return Ok(new DefaultPaginatedResponse(retorno, new Response(1, "OK!")));
        }
        catch (Exception e)
        {
            return BadRequest(new DefaultResponse(e.Message));
        }
    }

    [HttpPost, Route("api/TipoManejoCorte")]
    public async Task<IActionResult> CreateTipoManejoCorte([FromBody][Required] CreateTipoManejoCorteDto dto)
    {
        try
        {
            dto.SetUser(LoggedInUserId());
            var retorno = await _service.CreateTipoManejoCorte(GetIdPropriedade(), dto);
            return Ok(new DefaultResponse(retorno, new Response(1, "O registro foi salvo com sucesso!")));
        }
        catch (Exception e)
        {
            return BadRequest(new DefaultResponse(e.Message));
        }
    }

    /// <summary>
    /// A non-GUID id fails the route constraint and never reaches this action.
    /// </summary>
    [HttpDelete, Route("api/TipoManejoCorte/{id:Guid}")]
    public async Task<IActionResult> DeleteTipoManejoCorte([FromRoute][Required] Guid id)
    {
        try
        {
            // Delete has no body, so the caller's id goes to the service as an argument instead of
            // on a DTO.
            await _service.DeleteTipoManejoCorte(id, LoggedInUserId());
            return Ok(new DefaultResponse(null, new Response(1, "O registro foi excluído com sucesso!")));
        }
        catch (Exception e)
        {
            return BadRequest(new DefaultResponse(e.Message));
        }
    }


    [HttpPut, Route("api/TipoManejoCorte/{id:Guid}")]
    public async Task<IActionResult> UpdateTipoManejoCorte([FromRoute][Required] Guid id, [FromBody][Required] UpdateTipoManejoCorteDto dto)
    {
        try
        {
            // Must run before UpdateTipoManejoCorte so the service sees the caller's id on the
            // DTO.
            dto.SetUser(LoggedInUserId());
            var retorno = await _service.UpdateTipoManejoCorte(id, dto);
            return Ok(new DefaultResponse(retorno, new Response(1, "O registro foi salvo com sucesso!")));
        }
        catch (Exception e)
        {
            return BadRequest(new DefaultResponse(e.Message));
        }
    }
}
