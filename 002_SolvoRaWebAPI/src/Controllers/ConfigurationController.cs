/*
 * Exposes one GET endpoint that returns whatever IConfigurationService.GetConnectionString yields,
 * wrapped in a DefaultResponse, and turns any exception into a 400 response.
 */
using SolvoRa.Application.Interfaces.Services;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;

namespace SolvoRa.WebAPI.Controllers;

[ApiController, SwaggerTag("Configurations operations")]
public class ConfigurationController : ApiBaseController
{
    #region Global 

    private readonly IConfigurationService _service;

    public ConfigurationController(IConfigurationService service)
    {
        _service = service;
    }

    #endregion
    [HttpGet, Route("api/GetConnectionString")]
    public IActionResult GetConnectionString()
    {
        // A thrown exception is not rethrown; the caller gets BadRequest with only e.Message as
        // the body.
        try
        {
            return Ok(new Responses.DefaultResponse(_service.GetConnectionString()));

        }
        catch (Exception e)
        {
            return BadRequest(new Responses.DefaultResponse(e.Message));
        }

    }


}
