/*
 * Provides list, create, update and delete endpoints for controle leiteiro records, plus a secagem
 * endpoint, all delegating to IOvLeiteControleLeiteiroService. Create and update set the logged-in
 * user on the DTO before the call, while delete and secagem pass the user id as an argument. The
 * list and create calls also receive the property id. Any exception from the service becomes a 400
 * with the exception message in a DefaultResponse.
 */
using Microsoft.AspNetCore.Mvc;
using SolvoRa.Application.Interfaces.Services;
using Swashbuckle.AspNetCore.Annotations;
using SolvoRa.WebAPI.Responses;
using System.ComponentModel.DataAnnotations;
using SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite;

namespace SolvoRa.WebAPI.Controllers;

[SwaggerTag("Operações de Ovinocaprinocultura de Leite Controle Leiteiro")]
[ApiController]
public class OvLeiteControleLeiteiroController : ApiBaseController
{
    private readonly IOvLeiteControleLeiteiroService _service;

    public OvLeiteControleLeiteiroController(IOvLeiteControleLeiteiroService service)
    {
        _service = service;
    }
   
    [HttpGet("api/OvLeiteControleLeiteiro")]
    public async Task<IActionResult> GetAllOvLeiteControleLeiteiro([FromQuery] DateTime date, [FromQuery] string x)
    {
        try
        {
            // date and x are forwarded together with the property id without any checks here, and
            // the result comes back in the paginated wrapper.
            var response = await _service.GetAllOvLeiteControleLeiteiro(GetIdPropriedade(), date, x);
            return Ok(new DefaultPaginatedResponse(response, new Response(1)));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpPost("api/OvLeiteControleLeiteiro")]
    public async Task<IActionResult> CreateOvLeiteControleLeiteiro([FromBody][Required] CreateOvLeiteControleLeiteiroDto dto)
    {
        try
        {
            // SetUser precedes the service call because for create the DTO is the only carrier of
            // the user id; the property id goes as a separate first argument.
            dto.SetUser(LoggedInUserId());
            var response = await _service.CreateOvLeiteControleLeiteiro(GetIdPropriedade(), dto);
            return Ok(new DefaultResponse(response, new Response(1, "O registro foi salvo com sucesso!")));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }     

    [HttpDelete("api/OvLeiteControleLeiteiro/{id:Guid}")]
    public async Task<IActionResult> DeleteOvLeiteControleLeiteiro([FromRoute][Required] Guid id)
    {
        try
        {
            // Delete sends only the record Guid and the user id; no property id is passed.
            await _service.DeleteOvLeiteControleLeiteiro(id, LoggedInUserId());
            return Ok(new DefaultResponse(null, new Response(1, "O registro foi excluído com sucesso!")));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpPut("api/OvLeiteControleLeiteiro/{id:Guid}")]
    public async Task<IActionResult> UpdateOvLeiteControleLeiteiro([FromRoute][Required] Guid id, [FromBody][Required] UpdateOvLeiteControleLeiteiroDto dto)
    {
        try
        {
            // Update passes no property id, only the route Guid and the DTO that already has the
            // user set.
            dto.SetUser(LoggedInUserId());
            var response = await _service.UpdateOvLeiteControleLeiteiro(id, dto);
            return Ok(new DefaultResponse(response, new Response(1, "O registro foi salvo com sucesso!")));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }    

    /// <summary>
    /// Secagem takes no route id and no property id, and it does not call SetUser. The user id goes
    /// as the first argument and the DTO second.
    /// </summary>
    [HttpPost("api/OvLeiteSecagem")]
    public async Task<IActionResult> OvLeiteSecagem([FromBody][Required] OvLeiteSecagemDto dto)
    {
        try
        { 
            var response = await _service.OvLeiteSecagem(LoggedInUserId(), dto);
            return Ok(new DefaultResponse(response, new Response(1, "O registro foi salvo com sucesso!")));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }
}
