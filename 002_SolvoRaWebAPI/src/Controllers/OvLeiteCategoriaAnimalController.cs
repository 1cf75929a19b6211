/*
 * Exposes list, create, update and delete endpoints for animal categories, each delegating to
 * IOvLeiteCategoriaAnimalService and turning any thrown exception into a 400 with the exception
 * message in a DefaultResponse. Writes record the logged-in user id: create and update carry it
 * inside the DTO, and delete passes it as a separate argument. The list call takes no property id.
 */
using Microsoft.AspNetCore.Mvc;
using SolvoRa.Application.Interfaces.Services;
using Swashbuckle.AspNetCore.Annotations;
using SolvoRa.WebAPI.Responses;
using SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite;
using System.ComponentModel.DataAnnotations;

namespace SolvoRa.WebAPI.Controllers;

[SwaggerTag("Operações de Ovinocaprinocultura Categoria Animal")]
[ApiController]
public class OvLeiteCategoriaAnimalController : ApiBaseController
{
    private readonly IOvLeiteCategoriaAnimalService _service;

    public OvLeiteCategoriaAnimalController(IOvLeiteCategoriaAnimalService service)
    {
        _service = service;
    }

    [HttpGet("api/OvLeiteCategoriaAnimal")]
    public async Task<IActionResult> GetAllOvLeiteCategoriaAnimal()
    {
        try
        {
            var response = await _service.GetAllOvLeiteCategoriaAnimal();
            // The list is wrapped in DefaultPaginatedResponse even though the service call takes
            // no page or property arguments.
            return Ok(new DefaultPaginatedResponse(response, new Response(1)));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpPost("api/OvLeiteCategoriaAnimal")]
    public async Task<IActionResult> CreateOvLeiteCategoriaAnimal([FromBody][Required] CreateOvLeiteCategoriaAnimalDto dto)
    {
        try
        {
            // SetUser must run before the service call because the service receives only the DTO,
            // so the user id travels inside it. The property id from GetIdPropriedade goes as a
            // separate argument.
            dto.SetUser(LoggedInUserId());            
            var response = await _service.CreateOvLeiteCategoriaAnimal(GetIdPropriedade(), dto);
            return Ok(new DefaultResponse(response, new Response(1, "O registro foi salvo com sucesso!") ));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }    

    /// <summary>
    /// A route segment that is not a Guid does not match this template, so the action never runs
    /// for it.
    /// </summary>
    [HttpDelete("api/OvLeiteCategoriaAnimal/{id:Guid}")]
    public async Task<IActionResult> DeleteOvLeiteValorAnimais([FromRoute][Required] Guid id)
    {
        try
        {
            await _service.DeleteOvLeiteCategoriaAnimal(id, LoggedInUserId());
            // A successful delete returns a null payload with only the success message.
            return Ok(new DefaultResponse(null, new Response(1, "O registro foi excluído com sucesso!")));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpPut("api/OvLeiteCategoriaAnimal/{id:Guid}")]
    public async Task<IActionResult> UpdateOvLeiteCategoriaAnimal([FromRoute][Required] Guid id, [FromBody][Required] UpdateOvLeiteCategoriaAnimalDto dto)
    {
        try
        {
            dto.SetUser(LoggedInUserId());
            // Update passes no property id, only the route Guid and the DTO that already has the
            // user set.
            var response = await _service.UpdateOvLeiteCategoriaAnimal(id, dto);
            return Ok(new DefaultResponse(response, new Response(1, "O registro foi salvo com sucesso!")));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }       
}
