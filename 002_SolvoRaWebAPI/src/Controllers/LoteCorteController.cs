/*
 * Exposes list, create, update and delete endpoints for LoteCorte records and passes each request
 * to the injected ILoteCorteService. List and create calls include GetIdPropriedade() from
 * ApiBaseController. Writes stamp the DTO with LoggedInUserId(), and every exception becomes a 400
 * holding its message.
 */
using SolvoRa.Application.Dtos;
using SolvoRa.Application.Dtos.LoteCorte;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Application.Requests;
using SolvoRa.WebAPI.Responses;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using System.ComponentModel.DataAnnotations;
namespace SolvoRa.WebAPI.Controllers;
[ApiController]
[SwaggerTag("Operações de Lote Corte")]
public class LoteCorteController : ApiBaseController
{
    private readonly ILoteCorteService _service;
    public LoteCorteController(ILoteCorteService service)
    {
        _service = service;
    }

    [HttpGet]
    [Route("api/LoteCorte")]
    public async Task<IActionResult> GetAllLoteCorte()
    {
        try
        {
            var res = await _service.GetAllLoteCorte(GetIdPropriedade());
            return Ok(new DefaultPaginatedResponse(res, new Response(1, "OK!")));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    /// <summary>
    /// Gives the same result as GET api/LoteCorte, because both actions call GetAllLoteCorte with
    /// the current property id. Either route can serve the list.
    /// </summary>
    [HttpGet]
    [Route("api/LoteCorte/GetAll")]
    public async Task<IActionResult> GetAll()
    {
        try
        {
            var res = await _service.GetAllLoteCorte(GetIdPropriedade());
            return Ok(new DefaultPaginatedResponse(res, new Response(1, "OK!")));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpPost]
    [Route("api/LoteCorte")]
    public async Task<IActionResult> CreateLoteCorte([FromBody][Required] CreateLoteCorteDto dto)
    {
        try
        {
            dto.SetUser(LoggedInUserId());
            // The property id comes from GetIdPropriedade(), not from the DTO, and SetUser has
            // already run, so the service receives the caller's id.
            var res = await _service.CreateLoteCorte(GetIdPropriedade(), dto);
            return Ok(new DefaultResponse(res, new Response(1, "O registro foi salvo com sucesso!")));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpDelete]
    [Route("api/LoteCorte/{id:Guid}")]
    public async Task<IActionResult> DeleteLoteCorte([FromRoute][Required] Guid id)
    {
        try
        {
            // No body is bound, so the user id goes to the service as an argument. Success returns
            // null data with the delete message.
            await _service.DeleteLoteCorte(id, LoggedInUserId());
            return Ok(new DefaultResponse(null, new Response(1, "O registro foi excluído com sucesso!")));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpPut]
    [Route("api/LoteCorte/{id:Guid}")]
    public async Task<IActionResult> UpdateLoteCorte([FromRoute][Required] Guid id, [FromBody][Required] UpdateLoteCorteDto dto)
    {
        try
        {
            dto.SetUser(LoggedInUserId());
            // The update passes no property id; only the route id and the stamped DTO reach the
            // service.
            var res = await _service.UpdateLoteCorte(id, dto);
            return Ok(new DefaultResponse(res, new Response(1, "O registro foi salvo com sucesso!")));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }
}
