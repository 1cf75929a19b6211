/*
 * Routes list, create, update and delete requests for TipoManejoOvinoCorte to
 * ITipoManejoOvinoCorteService, with one service call per action. The listing passes no property
 * id, while creation is scoped by GetIdPropriedade. Create and update set the caller's id on the
 * DTO, and delete passes it directly. Successes return 200 with status code 1 and a message; any
 * exception returns 400 carrying only its message.
 */
using SolvoRa.Application.Dtos.TipoManejoOvinoCorte;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.WebAPI.Responses;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using System.ComponentModel.DataAnnotations;

namespace SolvoRa.WebAPI.Controllers;

[ApiController]
[SwaggerTag("Operações de Tipo Manejo Ovino Corte")]
public class TipoManejoOvinoCorteController : ApiBaseController
{
    private readonly ITipoManejoOvinoCorteService _service;

    public TipoManejoOvinoCorteController(ITipoManejoOvinoCorteService service)
    {
        _service = service;
    }

    [HttpGet, Route("api/TipoManejoOvinoCorte")]
    public async Task<IActionResult> GetAllTipoManejoOvinoCorte()
    {
        try
        {
            // Unlike the listing in TipoManejoCorteController, no property id is passed to the
            // service here.
            var retorno = await _service.GetAllTipoManejoOvinoCorte();
            return Ok(new DefaultPaginatedResponse(retorno, new Response(1, "OK!")));
        }
        catch (Exception e)
        {
            return BadRequest(new DefaultResponse(e.Message));
        }
    }

    /// <summary>
    /// With [ApiController], [Required] rejects a missing body with a 400 before the try block
    /// runs, so that error is not a DefaultResponse.
    /// </summary>
    [HttpPost, Route("api/TipoManejoOvinoCorte")]
    public async Task<IActionResult> CreateTipoManejoOvinoCorte([FromBody][Required] CreateTipoManejoOvinoCorteDto dto)
    {
        try
        {
            dto.SetUser(LoggedInUserId());
            var retorno = await _service.CreateTipoManejoOvinoCorte(GetIdPropriedade(), dto);
            return Ok(new DefaultResponse(retorno, new Response(1, "O registro foi salvo com sucesso!")));
        }
        catch (Exception e)
        {
            return BadRequest(new DefaultResponse(e.Message));
        }
    }

    [HttpDelete, Route("api/TipoManejoOvinoCorte/{id:Guid}")]
    public async Task<IActionResult> DeleteTipoManejoOvinoCorte([FromRoute][Required] Guid id)
    {
        try
        {
            await _service.DeleteTipoManejoOvinoCorte(id, LoggedInUserId());
            // Delete yields a null payload with only the deletion message.
            return Ok(new DefaultResponse(null, new Response(1, "O registro foi excluído com sucesso!")));
        }
        catch (Exception e)
        {
            return BadRequest(new DefaultResponse(e.Message));
        }
    }


    [HttpPut, Route("api/TipoManejoOvinoCorte/{id:Guid}")]
    public async Task<IActionResult> UpdateTipoManejoOvinoCorte([FromRoute][Required] Guid id, [FromBody][Required] UpdateTipoManejoOvinoCorteDto dto)
    {
        try
        {
            dto.SetUser(LoggedInUserId());
            var retorno = await _service.UpdateTipoManejoOvinoCorte(id, dto);
            // The service's return value is echoed to the client along with the save message.
            return Ok(new DefaultResponse(retorno, new Response(1, "O registro foi salvo com sucesso!")));
        }
        catch (Exception e)
        {
            return BadRequest(new DefaultResponse(e.Message));
        }
    }
}
