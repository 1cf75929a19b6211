/*
 * Handles cobertura and parto records through one service, IOvLeiteCoberturaService, although the
 * parto routes sit under api/OvLeiteParto. List endpoints are filtered by the property id from
 * GetIdPropriedade and, for the main list, by optional query values. Single-record reads and
 * writes take a Guid from the route. Writes pass the logged-in user id either as an argument or,
 * for update, inside the DTO. Each action catches any exception and answers 400 with its message
 * in a DefaultResponse, so errors thrown by the service reach the client as text.
 */
using Microsoft.AspNetCore.Mvc;
using SolvoRa.Application.Interfaces.Services;
using Swashbuckle.AspNetCore.Annotations;
using SolvoRa.WebAPI.Responses;
using System.ComponentModel.DataAnnotations;
using SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite;
using SolvoRa.Application.Requests;

namespace SolvoRa.WebAPI.Controllers;

[SwaggerTag("Operações de Ovinocaprinocultura de Leite Cobertura")]
[ApiController]
public class OvLeiteCoberturaController : ApiBaseController
{
    private readonly IOvLeiteCoberturaService _service;

    public OvLeiteCoberturaController(IOvLeiteCoberturaService service)
    {
        _service = service;
    }    

    [HttpGet("api/OvLeiteCobertura")]
    public async Task<IActionResult> GetAllOvLeiteCobertura([FromQuery] Guid situacaoCobertura, [FromQuery] string aParir = "")
    {
        try
        {
            var response = await _service.GetAllOvLeiteCobertura(GetIdPropriedade(), situacaoCobertura, aParir);
            return Ok(new DefaultPaginatedResponse(response, new Response(1)));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

     /// <summary>
     /// Unlike the main list, this endpoint and Paridas below take no query filters, only the
     /// property id, and return the paginated wrapper.
     /// </summary>
     [HttpGet("api/OvLeiteCobertura/AParir")]
    public async Task<IActionResult> GetAParir()
    {
        try
        {
            var response = await _service.GetAParir(GetIdPropriedade());
            return Ok(new DefaultPaginatedResponse(response, new Response(1)));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpGet("api/OvLeiteCobertura/Paridas")]
    public async Task<IActionResult> GetParidas()
    {
        try
        {
            var response = await _service.GetParidas(GetIdPropriedade());
            return Ok(new DefaultPaginatedResponse(response, new Response(1)));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpGet("api/OvLeiteParto/{id:Guid}")]
    public async Task<IActionResult> GetOvLeiteParto([FromRoute][Required] Guid id)
    {
        try
        {
            var response = await _service.GetOvLeiteParto(id);
            // A single parto record is still wrapped in DefaultPaginatedResponse, while
            // GetOvLeiteCoberturaById uses DefaultResponse, so clients must read each shape
            // accordingly.
            return Ok(new DefaultPaginatedResponse(response, new Response(1)));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    /// <summary>
    /// Although named Create, this action is bound to PUT on a route that already carries the
    /// record Guid, and that Guid must equal the body's RowId.
    /// </summary>
    [HttpPut("api/OvLeiteParto/{id:Guid}")]
    public async Task<IActionResult> CreateOvLeiteParto ([FromRoute][Required] Guid id, [FromBody] OvLeitePartoReturnDto dto)
    {
        try
        {
            // For example, a PUT to api/OvLeiteParto/A with a body whose RowId is B throws before
            // the service is called, and the catch below returns 400 with the mismatch message.
            // Only matching Guids reach CreateOvLeiteParto.
            if (id != dto.RowId)
            {
                throw new Exception("O ID do registro não confere com o ID do DTO.");
            }
            // The user id goes as a third argument here rather than through a SetUser call on the
            // DTO.
            var response = await _service.CreateOvLeiteParto(id, dto, LoggedInUserId());
            return Ok(new DefaultResponse(response, new Response(1, "O registro foi salvo com sucesso!")));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpDelete("api/OvLeiteParto/{id:Guid}")]
    public async Task<IActionResult> DeleteOvLeiteParto([FromRoute][Required] Guid id)
    {
        try
        {
            await _service.DeleteOvLeiteParto(id, LoggedInUserId());
            return Ok(new DefaultResponse(null, new Response(1, "O registro foi excluído com sucesso!")));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }    

    [HttpPost("api/OvLeiteCobertura")]
    public async Task<IActionResult> CreateOvLeiteCobertura([FromBody][Required] CreateOvLeiteCoberturaDto dto)
    {
        try
        {    
            // The user id is passed as an argument rather than through dto.SetUser, and the
            // property id scopes the new record.
            var response = await _service.CreateOvLeiteCobertura(GetIdPropriedade(), dto, LoggedInUserId());
            return Ok(new DefaultResponse(response, new Response(1, "O registro foi salvo com sucesso!")));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpGet("api/OvLeiteCobertura/{id:Guid}")]
    public async Task<IActionResult> GetOvLeiteCoberturaById([FromRoute][Required] Guid id)
    {
        try
        {
            // The property id is passed along with the record Guid, unlike the parto read above,
            // which sends only the Guid.
            var response = await _service.GetOvLeiteCoberturaById(id, GetIdPropriedade());
            return Ok(new DefaultResponse(response, new Response(1)));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }
    
    [HttpDelete("api/OvLeiteCobertura/{id:Guid}")]
    public async Task<IActionResult> DeleteOvLeiteCobertura([FromRoute][Required] Guid id)
    {
        try
        {
            await _service.DeleteOvLeiteCobertura(id, LoggedInUserId());
            return Ok(new DefaultResponse(null, new Response(1, "O registro foi excluído com sucesso!")));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpPut("api/OvLeiteCobertura/{id:Guid}")]
    public async Task<IActionResult> UpdateOvLeiteCobertura([FromRoute][Required] Guid id, [FromBody][Required] UpdateOvLeiteCoberturaDto dto)
    {
        try
        {
            // The user is stamped on the DTO first because UpdateOvLeiteCobertura receives only
            // the route id and the DTO.
            dto.SetUser(LoggedInUserId());

            var response = await _service.UpdateOvLeiteCobertura(id, dto);
            return Ok(new DefaultResponse(response, new Response(1, "O registro foi salvo com sucesso!")));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    /// <summary>
    /// Sends the body to the same CreateOvLeiteCobertura call, with the same arguments, as POST
    /// api/OvLeiteCobertura. Only the route and the success message differ, so any different
    /// outcome depends on what the DTO contains.
    /// </summary>
    [HttpPost("api/OvLeiteCobertura/DesfazerCobertura")]
    public async Task<IActionResult> DesfazerDiagnosticoCobertura([FromBody][Required] CreateOvLeiteCoberturaDto dto)
    {
        try
        {    
            var response = await _service.CreateOvLeiteCobertura(GetIdPropriedade(), dto, LoggedInUserId());
            return Ok(new DefaultResponse(response, new Response(1, "O Diagnóstico foi alterado com sucesso!")));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }
}
