/*
 * Exposes list, create, update and delete endpoints for especie records through
 * IOvLeiteEspecieService. It follows the same pattern as the category controller: create and
 * update stamp the logged-in user on the DTO, delete passes the user id as an argument, and any
 * exception returns 400 with its message.
 */
using Microsoft.AspNetCore.Mvc;
using SolvoRa.Application.Interfaces.Services;
using Swashbuckle.AspNetCore.Annotations;
using SolvoRa.WebAPI.Responses;
using SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite;
using System.ComponentModel.DataAnnotations;

namespace SolvoRa.WebAPI.Controllers;

[SwaggerTag("Operações de Ovinocaprinocultura Leite Especie")]
[ApiController]
public class OvLeiteEspecieController : ApiBaseController
{
    private readonly IOvLeiteEspecieService _service;

    public OvLeiteEspecieController(IOvLeiteEspecieService service)
    {
        _service = service;
    }

    [HttpGet("api/OvLeiteEspecie")]
    public async Task<IActionResult> GetAllOvLeiteEspecie()
    {
        try
        {
            // The list call takes no property id, so nothing here filters it by GetIdPropriedade,
            // yet the result is still wrapped in DefaultPaginatedResponse.
            var response = await _service.GetAllOvLeiteEspecie();
            return Ok(new DefaultPaginatedResponse(response, new Response(1)));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpPost("api/OvLeiteEspecie")]
    public async Task<IActionResult> CreateOvLeiteEspecie([FromBody][Required] CreateOvLeiteEspecieDto dto)
    {
        try
        {
            // The user must be set before CreateOvLeiteEspecie runs, since the service receives it
            // only inside the DTO; the property id is passed separately.
            dto.SetUser(LoggedInUserId());            
            var response = await _service.CreateOvLeiteEspecie(GetIdPropriedade(), dto);
            return Ok(new DefaultResponse(response, new Response(1, "O registro foi salvo com sucesso!") ));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }    

    [HttpDelete("api/OvLeiteEspecie/{id:Guid}")]
    public async Task<IActionResult> DeleteOvLeiteEspecie([FromRoute][Required] Guid id)
    {
        try
        {
            await _service.DeleteOvLeiteEspecie(id, LoggedInUserId());
            return Ok(new DefaultResponse(null, new Response(1, "O registro foi excluído com sucesso!")));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpPut("api/OvLeiteEspecie/{id:Guid}")]
    public async Task<IActionResult> UpdateOvLeiteEspecie([FromRoute][Required] Guid id, [FromBody][Required] UpdateOvLeiteEspecieDto dto)
    {
        try
        {
            // Update sends only the route id and the stamped DTO, with no property id.
            dto.SetUser(LoggedInUserId());
            var response = await _service.UpdateOvLeiteEspecie(id, dto);
            return Ok(new DefaultResponse(response, new Response(1, "O registro foi salvo com sucesso!")));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }    
}
