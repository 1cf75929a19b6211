/*
 * One endpoint that returns data-quality inconsistencies from IDqRegraService for the logged-in
 * user, in a DefaultResponse with code 1, or 400 with the exception message on failure.
 */
using SolvoRa.Application.Dtos.DataQuality;
using SolvoRa.Application.Interfaces.Services;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;

namespace SolvoRa.WebAPI.Controllers;

[ApiController, SwaggerTag("Operações de Data Quality")]
public class DqRegraController : ApiBaseController
{
    #region Global 

    public readonly IDqRegraService _service;

    public DqRegraController(IDqRegraService service)
    {
        _service = service;
    }

    #endregion

    /// <summary>
    /// Endpoint para retornar as inconsistencias da validação.
    /// </summary>
    /// <returns></returns>
    [HttpGet, Route("api/DqRegra/Inconsistencias")]
    public async Task<IActionResult> GetInconsistencias()
    {
        try
        {
            // Unlike the list actions in the other controllers, this query is keyed by
            // LoggedInUserId, not by the property id.
            var result = await _service.GetInconsistencias(LoggedInUserId());
            return Ok(new Responses.DefaultResponse(result, new Responses.Response(1, "OK!")));
        }
        catch (Exception e)
        {
            return BadRequest(new Responses.DefaultResponse(e.Message));
        }

    }
}
