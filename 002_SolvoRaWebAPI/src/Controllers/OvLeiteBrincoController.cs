/*
 * Serves one read endpoint that returns a single animal-tag record for the current property, found
 * by a string id and a row Guid, and turns any exception into a 400 carrying the exception
 * message.
 */
using Microsoft.AspNetCore.Mvc;
using SolvoRa.Application.Interfaces.Services;
using Swashbuckle.AspNetCore.Annotations;
using SolvoRa.WebAPI.Responses;
using SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite;
using System.ComponentModel.DataAnnotations;

namespace SolvoRa.WebAPI.Controllers;

[SwaggerTag("Operações de Ovinocaprinocultura Leite Brinco")]
[ApiController]
public class OvLeiteBrincoController : ApiBaseController
{
    private readonly IOvLeiteBrincoService _service;

    public OvLeiteBrincoController(IOvLeiteBrincoService service)
    {
        _service = service;
    }

    [HttpGet("api/OvLeiteBrinco/{id}/Animal/{rowId:Guid}")]
    public async Task<IActionResult> Get([FromRoute][Required] string id, [FromRoute][Required] Guid rowId)
    {
        try
        {
            // The service result goes back to the client as-is inside Ok, without the
            // DefaultResponse wrapper that the other endpoints use.
            var response = await _service.Get(id, rowId, GetIdPropriedade());
            return Ok(response);
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }    
}
