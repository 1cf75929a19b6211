/*
 * Exposes read-only GET endpoints for message groups and message types, each a thin pass-through
 * to the injected ICmsService. Every action follows one pattern: await the service, wrap the
 * result with a Response(1) status in a DefaultResponse (a DefaultPaginatedResponse for the group
 * list), and turn any exception into a 400 whose body holds only the exception's message.
 */
using SolvoRa.Application.Dtos.Cms;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.WebAPI.Responses;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;

namespace SolvoRa.WebAPI.Controllers;

[ApiController]
[SwaggerTag("Operações de Central de Mensagens - CMS")]
public class CmsController : ApiBaseController
{
    private readonly ICmsService _service;

    public CmsController(ICmsService service) => _service = service;

    [HttpGet]
    [Route("api/CmsGrupoMensagem")]
    public async Task<IActionResult> GetAllGrupoMensagem()
    {
        try
        {
            // The list is scoped by the logged-in user id from the base controller, while the
            // lookup by id below passes only the id.
            var grupoMensagems = await _service.GetAllGrupoMensagem(LoggedInUserId());
            return Ok(new DefaultPaginatedResponse(grupoMensagems, new Response(1)));
        }
        catch (Exception ex)
        {
            // Every failure, whatever its kind, returns 400 here rather than a distinct status.
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpGet]
    [Route("api/CmsGrupoMensagem/{id:Guid}")]
    public async Task<IActionResult> GetByIdGrupoMensagem(Guid id)
    {
        try
        {                
            var result = await _service.GetByIdGrupoMensagem(id);
            return Ok(new DefaultResponse(result, new Response(1)));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpGet]
    [Route("api/TipoMensagem")]
    public async Task<IActionResult> GetAllTipoMensagem()
    {
        try
        {
            var result = await _service.GetAllTipoMensagem();
            return Ok(new DefaultResponse(result, new Response(1)));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpGet]
    [Route("api/TipoMensagem/{id:Guid}")]
    public async Task<IActionResult> GetByIdTipoMensagem(Guid id)
    {
        try
        {
            var result = await _service.GetByIdTipoMensagem(id);
            return Ok(new DefaultResponse(result, new Response(1)));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }
}
