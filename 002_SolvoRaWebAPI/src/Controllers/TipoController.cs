/*
 * Serves read-only lookups of TipoForrageira through ITipoService. One route returns the full list
 * and one returns a single item by GUID; each result is wrapped in a DefaultResponse with code 1,
 * and any exception becomes a 400 carrying its message.
 */
using SolvoRa.Application.Dtos.Tipo;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.WebAPI.Responses;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;

namespace SolvoRa.WebAPI.Controllers;

[ApiController]
[SwaggerTag("Operações de Tipos")]
public class TipoController : ApiBaseController
{
    private readonly ITipoService _service;

    public TipoController(ITipoService service)
    {
        _service = service;
    }

    [HttpGet, Route("api/TipoForrageira")]
    public async Task<IActionResult> GetAllTipoForrageira()
    {
        try
        {
            var retorno = await _service.GetAllTipoForrageira();
            return Ok(new DefaultResponse(retorno, new Response(1, "OK!")));
        }
        catch (Exception e)
        {
            return BadRequest(new DefaultResponse(e.Message));
        }
    }

    [HttpGet, Route("api/TipoForrageira/{id:Guid}")]
    public async Task<IActionResult> GetByIdTipoForrageira(Guid id)
    {
        try
        {
            var retorno = await _service.GetByIdTipoForrageira(id);
            return Ok(new DefaultResponse(retorno, new Response(1, "OK!")));
        }
        catch (Exception e)
        {
            return BadRequest(new DefaultResponse(e.Message));
        }
    }

}
