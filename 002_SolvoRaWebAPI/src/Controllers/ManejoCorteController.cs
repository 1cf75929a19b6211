/*
 * Serves ManejoCorte records over HTTP through the injected IManejoCorteService. It offers a list,
 * the result of GetManejoLancDates, a lookup by date and type, and create, update and delete.
 * Reads and create pass GetIdPropriedade() from ApiBaseController, writes stamp the DTO with
 * LoggedInUserId() beforehand, and any exception is answered with 400 and its message.
 */
using SolvoRa.Application.Dtos;
using SolvoRa.Application.Dtos.ManejoCorte;
using SolvoRa.Application.Dtos.Pisicultura;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Application.Requests;
using SolvoRa.WebAPI.Responses;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using System.ComponentModel.DataAnnotations;

namespace SolvoRa.WebAPI.Controllers;
[ApiController]
[SwaggerTag("Operações de Manejo Corte")]
public class ManejoCorteController : ApiBaseController
{
    private readonly IManejoCorteService _service;
    public ManejoCorteController(IManejoCorteService service)
    {
        _service = service;
    }

    [HttpGet]
    [Route("api/ManejoCorte")]
    public async Task<IActionResult> GetAllManejoCorte()
    {
        try
        {
            var res = await _service.GetAllManejoCorte(GetIdPropriedade());
            return Ok(new DefaultPaginatedResponse(res, new Response(1, "OK!")));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpGet]
    [Route("api/ManejoCorte/getManejoLancDates")]
    public async Task<IActionResult> GetManejoLancDates()
    {
        try
        {
            // Returns whatever GetManejoLancDates yields for the current property, in the
            // paginated envelope like the other list reads.
            var res = await _service.GetManejoLancDates(GetIdPropriedade());
            return Ok(new DefaultPaginatedResponse(res, new Response(1, "OK!")));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    /// <summary>
    /// The template marks neither segment optional, so a URL must supply both datManejo and
    /// codTipoManejo to match, even though codTipoManejo is declared nullable.
    /// </summary>
    [HttpGet]
    [Route("api/ManejoCorte/PorDatManejo/{datManejo}/{codTipoManejo}")]
    public async Task<IActionResult> GetPorDatManejo([FromRoute][Required] DateTime datManejo, [FromRoute] Guid? codTipoManejo)
    {
        try
        {
            // datManejo is bound from the route text by model binding. With [ApiController], a
            // segment that cannot be parsed yields 400 before this call runs.
            var res = await _service.GetPorDatManejo(GetIdPropriedade(), datManejo, codTipoManejo);
            return Ok(new DefaultPaginatedResponse(res, new Response(1, "OK!")));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpPost]
    [Route("api/ManejoCorte")]
    public async Task<IActionResult> CreateManejoCorte([FromBody][Required] CreateManejoCorteDto dto)
    {
        try
        {
            dto.SetUser(LoggedInUserId());
            // The property id comes from GetIdPropriedade(), not from the DTO, and the DTO already
            // carries the caller's id from SetUser.
            var res = await _service.CreateManejoCorte(GetIdPropriedade(), dto);
            return Ok(new DefaultResponse(res, new Response(1, "O registro foi salvo com sucesso!")));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpDelete]
    [Route("api/ManejoCorte/{id:Guid}")]
    public async Task<IActionResult> DeleteManejoCorte([FromRoute][Required] Guid id)
    {
        try
        {
            // Delete has no body, so the user id is given to the service directly and null data is
            // returned.
            await _service.DeleteManejoCorte(id, LoggedInUserId());
            return Ok(new DefaultResponse(null, new Response(1, "O registro foi excluído com sucesso!")));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpPut]
    [Route("api/ManejoCorte/{id:Guid}")]
    public async Task<IActionResult> UpdateManejoCorte([FromRoute][Required] Guid id, [FromBody][Required] UpdateManejoCorteDto dto)
    {
        try
        {
            dto.SetUser(LoggedInUserId());
            // Unlike create, the update sends no property id to the service, only the route id and
            // the stamped DTO.
            var res = await _service.UpdateManejoCorte(id, dto);
            return Ok(new DefaultResponse(res, new Response(1, "O registro foi salvo com sucesso!")));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }
}
