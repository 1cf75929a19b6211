/*
 * Exposes HTTP endpoints for IR records, IR columns and IR observations, and hands each route,
 * query or body input to the injected IIRsService before wrapping the result in a response
 * envelope. Reads return DefaultResponse, except column lists and observations by column, which
 * use DefaultPaginatedResponse. Writes first stamp the request with LoggedInUserId() from
 * ApiBaseController, and column creation also passes GetIdPropriedade(). Every action catches any
 * exception and returns a 400 holding only the exception message.
 */
using SolvoRa.Application.Dtos;
using SolvoRa.Application.Dtos.Ir;
using SolvoRa.Application.Dtos.Pisicultura;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Application.Requests;
using SolvoRa.Application.Requests.Ir;
using SolvoRa.WebAPI.Responses;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using System.ComponentModel.DataAnnotations;
namespace SolvoRa.WebAPI.Controllers;
/// <summary>
/// [ApiController] makes ASP.NET Core answer 400 on its own when model binding or validation fails,
/// before the action body runs, so the try blocks only see errors raised by the service or the
/// base-class helpers.
/// </summary>
[ApiController]
[SwaggerTag("Operações de IRs")]
public class IRsController : ApiBaseController
{
    private readonly IIRsService _service;
    public IRsController(IIRsService service)
    {
        _service = service;
    }

    [HttpGet]
    [Route("api/Ir")]
    public async Task<IActionResult> GetAllIr()
    {
        try
        {
            var res = await _service.GetAllIr();
            return Ok(new DefaultResponse(res, new Response(1, "OK!")));
        }
        catch (Exception ex)
        {
            // Whatever the service throws ends here as a 400 with just the message text, so
            // callers cannot tell one failure kind from another by status code.
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    /// <summary>
    /// The :Guid constraint means a path segment that is not a GUID matches no route here, giving
    /// 404 instead of reaching the action.
    /// </summary>
    [HttpGet]
    [Route("api/Ir/{id:Guid}")]
    public async Task<IActionResult> GetByIdIr(Guid id)
    {
        try
        {
            var res = await _service.GetByIdIr(id);
            return Ok(new DefaultResponse(res, new Response(1, "OK!")));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    /// <summary>
    /// Both filter values come from the query string, and the column list is wrapped in
    /// DefaultPaginatedResponse, unlike the single-record reads.
    /// </summary>
    [HttpGet]
    [Route("api/IrColuna")]
    public async Task<IActionResult> GetAllIrColuna([FromQuery] Guid codPropriedade, [FromQuery] Guid codItem)
    {
        try
        {
            var res = await _service.GetAllIrColuna(codPropriedade, codItem) ;
            return Ok(new DefaultPaginatedResponse(res, new Response(1, "OK!")));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpPost]
    [Route("api/IrColuna")]
    public async Task<IActionResult> CreateIrColuna([FromBody] IrColunaRequest request)
    {
        try
        {
            // SetUser runs before the service call so the request already carries the caller's id
            // when saved. The property id is passed separately from GetIdPropriedade() rather than
            // read from the body.
            request.SetUser(LoggedInUserId());
            var res = await _service.CreateIrColuna(request, GetIdPropriedade());
            return Ok(new DefaultResponse(res, new Response(1, "O registro foi salvo com sucesso!")));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpGet]
    [Route("api/IrColuna/{id:Guid}")]
    public async Task<IActionResult> GetByIdIrColuna(Guid id)
    {
        try
        {
            var res = await _service.GetByIdIrColuna(id);
            return Ok(new DefaultResponse(res, new Response(1,"OK!")));
        }
        catch(Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpGet]
    [Route("api/IrObservacao")]
    public async Task<IActionResult> GetAllIrObservacao()
    {
        try
        {
            var res = await _service.GetAllIrObservacao();
            return Ok(new DefaultResponse(res, new Response(1, "OK!")));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    /// <summary>
    /// [Required] on the body, together with [ApiController], rejects a missing body with 400
    /// before SetUser could be reached.
    /// </summary>
    [HttpPost]
    [Route("api/IrObservacao")]
    public async Task<IActionResult> CreateIrColunaObservacao([FromBody][Required] IrObservacaoCreateDto dto)
    {
        try
        {
            dto.SetUser(LoggedInUserId());
            var res = await _service.CreateIrColunaObservacao(dto);
            return Ok(new DefaultResponse(res, new Response(1, "OK!")));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpPut]
    [Route("api/IrColuna/{id:Guid}")]
    public async Task<IActionResult> UpdateIrColuna([FromRoute][Required] Guid id, [FromBody][Required] IrColunaRequest dto)
    {
        try
        {
            dto.SetUser(LoggedInUserId());
            // Unlike CreateIrColuna, the update passes only the route id and the stamped request,
            // with no property id.
            var res = await _service.UpdateIrColuna(id, dto);
            return Ok(new DefaultResponse(res, new Response(1, "O registro foi salvo com sucesso!")));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpDelete]
    [Route("api/IrColuna/{id:Guid}")]
    public async Task<IActionResult> DeleteIrColuna([FromRoute][Required] Guid id)
    {
        try
        {
            // With no body to stamp, the user id goes to the service as an argument, and the
            // success envelope carries null data.
            await _service.DeleteIrColuna(id, LoggedInUserId());
            return Ok(new DefaultResponse(null, new Response(1, "O registro foi excluído com sucesso!")));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpGet]
    [Route("api/IrObservacao/coluna/{id:Guid}")]
    public async Task<IActionResult> GetByCodIrColunaIrObservacao(Guid id)
    {
        try
        {
            var res = await _service.GetByCodIrColunaIrObservacao(id);
            // Observations of one column use the paginated envelope, while GetAllIrObservacao uses
            // DefaultResponse.
            return Ok(new DefaultPaginatedResponse(res, new Response(1, "OK!")));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }
}
