/*
 * Read-only crop lookups backed by ICulturaService, none of which use the property id or the
 * logged-in user. GetAll and GetById return a plain DefaultResponse, while the three
 * activity-based queries return DefaultPaginatedResponse, and every action turns an exception into
 * 400 with its message. Two routes filter by a list of activity ids from the query string, and one
 * filters by a single activity id plus a crop type string taken from the path.
 */
using SolvoRa.Application.Dtos.Cultura;
using SolvoRa.Application.Dtos.Usuario;
using SolvoRa.Application.Interfaces.Services;
using System.ComponentModel.DataAnnotations;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;

namespace SolvoRa.WebAPI.Controllers;

[ApiController, SwaggerTag("Operações de Cultura")]
public class CulturaController : ApiBaseController
{
    #region Global 

    private readonly ICulturaService _service;

    public CulturaController(ICulturaService service)
    {
        _service = service;
    }

    #endregion

    /// <summary>
    /// Endpoint para listar todos as culturas.
    /// </summary>
    /// <returns></returns>
    [HttpGet, Route("api/Cultura")]
    public async Task<IActionResult> GetAll()
    {
        try
        {
            // No filter is applied here; the service decides what the full list contains.
            var result = await _service.GetAll();
            return Ok(new Responses.DefaultResponse(result, new Responses.Response(1, "OK!")));
        }
        catch (Exception e)
        {
            return BadRequest(new Responses.DefaultResponse(e.Message));
        }
    }

    /// <summary>
    /// Endpoint para listar todos as culturas por id.
    /// </summary>
    /// <returns></returns>
    [HttpGet, Route("api/Cultura/{id:Guid}")]
    public async Task<IActionResult> GetById(Guid id)
    {
        try
        {
            // id has no binding attribute, but the {id:Guid} route constraint binds it from the
            // path, and a non-Guid segment does not match this route at all.
            var result = await _service.GetById(id);
            return Ok(new Responses.DefaultResponse(result, new Responses.Response(1, "OK!")));
        }
        catch (Exception e)
        {
            return BadRequest(new Responses.DefaultResponse(e.Message));
        }
    }

    /// <summary>
    /// Endpoint para listar todos as culturas com base na atividade.
    /// </summary>
    /// <param name="codAtividades"></param>
    /// <returns></returns>
    [HttpGet, Route("api/Cultura/GetByAtividades")]
    public async Task<IActionResult> GetByAtividades([FromQuery]IList<Guid> codAtividades)
    {
        try
        {
            // codAtividades binds from repeated query keys, so
            // ?codAtividades=<guid1>&codAtividades=<guid2> yields a two-element list that is
            // passed to the service as is.
            var result = await _service.GetByAtividades(codAtividades);
            return Ok(new Responses.DefaultPaginatedResponse(result, new Responses.Response(1, "OK!")));
        }
        catch (Exception e)
        {
            return BadRequest(new Responses.DefaultResponse(e.Message));
        }
    }

    /// <summary>
    /// Endpoint para listar todos as culturas com base na atividade.
    /// </summary>
    /// <param name="codAtividade"></param>
    /// <param name="tipoCultura"></param>
    /// <returns></returns>
    [HttpGet, Route("api/Cultura/{codAtividade:Guid}/{tipoCultura}")]
    public async Task<IActionResult> GetByAtividade([FromRoute, Required] Guid codAtividade, [FromRoute, Required] string tipoCultura)
    {
        try
        {
            // Both segments are required by the route template; tipoCultura is forwarded as a raw
            // string, so any check on its allowed values happens in the service.
            var result = await _service.GetByAtividade(codAtividade, tipoCultura);
            return Ok(new Responses.DefaultPaginatedResponse(result, new Responses.Response(1, "OK!")));
        }
        catch (Exception e)
        {
            return BadRequest(new Responses.DefaultResponse(e.Message));
        }
    }

    /// <summary>
    /// Endpoint para listar todos as culturas com base na atividade.
    /// </summary>
    /// <param name="codAtividades"></param>
    /// <returns></returns>
    [HttpGet, Route("api/Cultura/GetByAtividadesVolumoso")]
    public async Task<IActionResult> GetByAtividadesVolumoso([FromQuery] IList<Guid> codAtividades)
    {
        try
        {
            // Takes the same input as GetByAtividades and differs only in which service method
            // builds the result.
            var result = await _service.GetByAtividadesVolumoso(codAtividades);
            return Ok(new Responses.DefaultPaginatedResponse(result, new Responses.Response(1, "OK!")));
        }
        catch (Exception e)
        {
            return BadRequest(new Responses.DefaultResponse(e.Message));
        }
    }
}
