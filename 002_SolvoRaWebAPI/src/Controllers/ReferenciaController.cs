/*
 * Forwards three reference lookups to IReferenciaService and wraps each result in a paginated
 * response. Two lookups are scoped to the property id from the base controller, while the by-id
 * route takes its ids from the path. Any exception becomes a 400 carrying its message.
 */
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.WebAPI.Responses;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;

namespace SolvoRa.WebAPI.Controllers;

[ApiController]
[SwaggerTag("Operações de Refêrencia")]
public class ReferenciaController(IReferenciaService service) : ApiBaseController
{
    private readonly IReferenciaService _service = service;

    [HttpGet]
    [Route("api/Referencia/ReferenciasPlanejamento")]
    public async Task<IActionResult> GetReferenciasPlanejamento()
    {
        try
        {
            var result = await _service.GetReferenciasPlanejamento(GetIdPropriedade());
            return Ok(new DefaultPaginatedResponse(result));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    /// <summary>
    /// The visita segment is optional, so a request to api/Referencia/{id} alone reaches this
    /// action with visita set to null.
    /// </summary>
    [HttpGet]
    [Route("api/Referencia/{id:Guid}/{visita:Guid?}")]
    public async Task<IActionResult> GetReferencias(Guid id, Guid? visita = null)
    {
        try
        {
            // Passes the path ids straight through; the property id is not used here, unlike the
            // other two routes.
            var result = await _service.GetReferencias(id, visita);
            return Ok(new DefaultPaginatedResponse(result));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpGet]
    [Route("api/Referencia/Agendadas")]
    public async Task<IActionResult> ReferenciaAgendadas()
    {
        try
        {
            var result = await _service.ReferenciaAgendadas(GetIdPropriedade());
            return Ok(new DefaultPaginatedResponse(result));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }
}
