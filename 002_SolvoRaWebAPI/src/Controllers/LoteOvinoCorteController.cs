/*
 * Maps HTTP calls for LoteOvinoCorte records to the injected ILoteOvinoCorteService, with two list
 * reads, a create, an update and a delete. Reads and create receive GetIdPropriedade() from
 * ApiBaseController. Writes stamp the DTO with LoggedInUserId() first, and any exception is
 * returned as 400 with its message.
 */
using SolvoRa.Application.Dtos;
using SolvoRa.Application.Dtos.LoteOvinoCorte;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Application.Requests;
using SolvoRa.WebAPI.Responses;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using System.ComponentModel.DataAnnotations;

namespace SolvoRa.WebAPI.Controllers;
[ApiController]
[SwaggerTag("Operações de Lote Ovino Corte")]
public class LoteOvinoCorteController : ApiBaseController
{
    private readonly ILoteOvinoCorteService _service;
    public LoteOvinoCorteController(ILoteOvinoCorteService service)
    {
        _service = service;
    }

    /// <summary>
    /// Calls GetAllLoteOvinoCorte, a different service method from the one behind GET
    /// api/LoteOvinoCorte, although both take only the property id.
    /// </summary>
    [HttpGet]
    [Route("api/LoteOvinoCorte/GetAll")]
    public async Task<IActionResult> GetAllLoteOvinoCorte()
    {
        try
        {
            var res = await _service.GetAllLoteOvinoCorte(GetIdPropriedade());
            return Ok(new DefaultPaginatedResponse(res, new Response(1, "OK!")));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    //api/LoteOvinoCorte
    [HttpGet]
    [Route("api/LoteOvinoCorte")]
    public async Task<IActionResult> LoteOvinoCorte()
    {
        try
        {
            var res = await _service.LoteOvinoCorte(GetIdPropriedade());
            return Ok(new DefaultPaginatedResponse(res, new Response(1, "OK!")));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }
    //api/LoteOvinoCorte/GetAll
    [HttpPost]
    [Route("api/LoteOvinoCorte/GetAll")]
    public async Task<IActionResult> CreateLoteOvinoCorte([FromBody][Required] CreateLoteOvinoCorteDto dto)
    {
        try
        {
            // This POST shares the path api/LoteOvinoCorte/GetAll with the list GET above, and
            // only the HTTP verb decides which action runs. Giving both the same verb would make
            // the two routes ambiguous.
            dto.SetUser(LoggedInUserId());
            // The property id is taken from GetIdPropriedade() rather than from the DTO.
            var res = await _service.CreateLoteOvinoCorte(GetIdPropriedade(), dto);
            return Ok(new DefaultResponse(res, new Response(1, "O registro foi salvo com sucesso!")));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpDelete]
    [Route("api/LoteOvinoCorte/{id:Guid}")]
    public async Task<IActionResult> DeleteLoteOvinoCorte([FromRoute][Required] Guid id)
    {
        try
        {
            // Without a body, the user id is passed straight to the service, and the response
            // carries null data.
            await _service.DeleteLoteOvinoCorte(id, LoggedInUserId());
            return Ok(new DefaultResponse(null, new Response(1, "O registro foi excluído com sucesso!")));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpPut]
    [Route("api/LoteOvinoCorte/{id:Guid}")]
    public async Task<IActionResult> UpdateLoteOvinoCorte([FromRoute][Required] Guid id, [FromBody][Required] UpdateLoteOvinoCorteDto dto)
    {
        try
        {
            dto.SetUser(LoggedInUserId());
            // Only the route id and the stamped DTO go to the service; no property id is passed on
            // update.
            var res = await _service.UpdateLoteOvinoCorte(id, dto);
            return Ok(new DefaultResponse(res, new Response(1, "O registro foi salvo com sucesso!")));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }
}
