/*
 * Serves lookups from two reference sets, academic qualifications and schooling levels, through a
 * single injected service. Each set has a list endpoint and a by-Guid endpoint. Every action
 * awaits the service, wraps the result in an envelope with a fixed "OK!" status block, and returns
 * it with 200. Any exception becomes a 400 Bad Request containing only the exception message. Of
 * the two list endpoints, only the qualifications one uses the paginated envelope.
 */
#nullable disable

using SolvoRa.Application.Interfaces.Services;
using SolvoRa.WebAPI.Responses;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;

namespace SolvoRa.WebAPI.Controllers;

[ApiController]
[SwaggerTag("Operações de Formação Acadêmica")]
public class FormacaoAcademicaController : ApiBaseController
{
    private readonly IFormacaoAcademicaService _service;

    #region DI
    public FormacaoAcademicaController(IFormacaoAcademicaService service)
    {
        _service = service;
    }
    #endregion

    /// <summary>
    /// Takes no filter or paging parameters, so the service decides what the full list contains.
    /// </summary>
    [HttpGet]
    [Route("api/FormacaoAcademica")]
    public async Task<IActionResult> GetAllFormacaoAcademica()
    {
        try
        {
            var returnDto = await _service.GetAllFormacaoAcademica();

            // The paginated envelope is used here, while the schooling list below uses
            // DefaultResponse, so clients see different shapes for the two lists.
            DefaultPaginatedResponse response = new(returnDto, new Response(1, "OK!", Array.Empty<object>(), null));

            return Ok(response);
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpGet]
    [Route("api/FormacaoAcademica/{id:Guid}")]
    public async Task<IActionResult> GetByIdFormacaoAcademica(Guid id)
    {
        try
        {
            // The service is awaited inside the constructor call, so an exception from the lookup
            // is thrown before any envelope is built and is handled by the catch.
            DefaultResponse response = new(await _service.GetByIdFormacaoAcademica(id), new Response(1, "OK!", Array.Empty<object>(), null));

            return Ok(response);
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    /// <summary>
    /// This action is served by the same service as the qualification endpoints, under its own
    /// route prefix.
    /// </summary>
    [HttpGet]
    [Route("api/Escolaridade")]
    public async Task<IActionResult> GetAllEscolaridade()
    {
        try
        {
            DefaultResponse response = new(await _service.GetAllEscolaridade(), new Response(1, "OK!", Array.Empty<object>(), null));

            return Ok(response);
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    /// <summary>
    /// As with the qualification lookup, an id that is not a Guid fails route matching, so this
    /// action does not run for it.
    /// </summary>
    [HttpGet]
    [Route("api/Escolaridade/{id:Guid}")]
    public async Task<IActionResult> GetByIdEscolaridade(Guid id)
    {
        try
        {
            DefaultResponse response = new(await _service.GetByIdEscolaridade(id), new Response(1, "OK!", Array.Empty<object>(), null));

            return Ok(response);
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }
}
