/*
 * Accepts a questionnaire definition in one of two forms, a JSON body or an uploaded file, and
 * forwards it unchanged to the injected form service. Each action wraps the service result in a
 * default envelope with a fixed "OK!" status and turns any thrown exception into a 400 Bad Request
 * holding the exception message.
 */
#nullable disable

using SolvoRa.Application.Dtos.Formulario;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.WebAPI.Responses;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;

namespace SolvoRa.WebAPI.Controllers;

[ApiController]
[SwaggerTag("Forms operations")]
public class FormController : ApiBaseController
{
    private readonly IFormService _service;

    #region DI
    public FormController(IFormService service)
    {
        _service = service;
    }
    #endregion

    /// <summary>
    /// With ApiController, a body that fails model binding or validation gets an automatic 400
    /// before this method runs, so the catch below only sees service failures.
    /// </summary>
    [HttpPost]
    [Route("api/PostQuestBuilder")]
    public async Task<IActionResult> PostQuestBuilder([FromBody] FormularioDto dto
    )
    {
        try
        {
            var returnDto = await _service.PostQuestBuilder(dto);

            DefaultResponse response = new(returnDto, new Response(1, "OK!", Array.Empty<object>(), null));

            return Ok(response);
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    /// <summary>
    /// The file is bound from multipart form data and is not checked here for null or empty
    /// content, so those cases are left to the service.
    /// </summary>
    [HttpPost]
    [Route("api/PostQuestBuilderFile")]
    public async Task<IActionResult> PostQuestBuilderFile(IFormFile file
    )
    {
        try
        {
            var returnDto = await _service.PostQuestBuilderFile(file);

            DefaultResponse response = new(returnDto, new Response(1, "OK!", Array.Empty<object>(), null));

            return Ok(response);
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }
}
