/*
 * Rainfall-control endpoints that hand each operation to IControlePluviometricoService. Listing,
 * lookup by reference date and creation are scoped by the inherited GetIdPropriedade value, while
 * delete and update address a record by its route Guid alone. Create and update stamp the DTO with
 * LoggedInUserId before calling the service, and delete passes the user id as a separate argument.
 * Every action catches any exception and answers 400 with its message, so a service failure
 * surfaces as a bad request rather than an unhandled error.
 */
using SolvoRa.Application.Dtos.ControlePluviometrico;
using SolvoRa.Application.Dtos.Propriedade;
using SolvoRa.Application.Interfaces.Services;
using System.ComponentModel.DataAnnotations;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;

namespace SolvoRa.WebAPI.Controllers;

[ApiController, SwaggerTag("Operações de Controle Pluviometrico")]
public class ControlePluviometricoController : ApiBaseController
{
    #region Global 

    private readonly IControlePluviometricoService _service;

    public ControlePluviometricoController(IControlePluviometricoService service)
    {
        _service = service;
    }

    #endregion
    /// <summary>
    /// Endpoint para listar todos os ControlePluviometricos.
    /// </summary>
    /// <returns></returns>
    [HttpGet, Route("api/ControlePluviometrico")]
    public async Task<IActionResult> GetAllControlePluviometrico()
    {
        try
        {
            // The property filter comes from GetIdPropriedade on the base controller rather than
            // from a route or query parameter.
            var result = await _service.GetAllControlePluviometrico(GetIdPropriedade());
            // Lists go into DefaultPaginatedResponse with status code 1 and "OK!", while create
            // and update use the plain DefaultResponse.
            return Ok(new Responses.DefaultPaginatedResponse(result, new Responses.Response(1, "OK!")));
        }
        catch (Exception e)
        {
            return BadRequest(new Responses.DefaultResponse(e.Message));
        }

    }

    /// <summary>
    /// Endpoint para buscar o controle pluviometrico por referencia.
    /// </summary>
    /// <param name="datReferencia"></param>
    /// <returns></returns>
    [HttpGet, Route("api/ControlePluviometrico/PorReferencia/{datReferencia}")]
    public async Task<IActionResult> GetControlePluviometricoPorReferencia([FromRoute, Required] DateTime datReferencia)
    {
        try
        {
            // A path segment that does not parse as a DateTime fails model binding, and
            // [ApiController] then answers 400 before this line runs.
            var result = await _service.GetControlePluviometricoPorReferencia(GetIdPropriedade(), datReferencia);
            return Ok(new Responses.DefaultPaginatedResponse(result, new Responses.Response(1, "OK!")));
        }
        catch (Exception e)
        {
            return BadRequest(new Responses.DefaultResponse(e.Message));
        }

    }

    /// <summary>
    /// Endpoint para criar um novo registro de Controle Pluviometrico.
    /// </summary>
    /// <param name="dto"></param>
    /// <returns></returns>
    [HttpPost, Route("api/ControlePluviometrico")]
    public async Task<IActionResult> CreateControlePluviometrico([FromBody, Required]CreateControlePluviometricoDto dto)
    {
        try
        {
            // SetUser runs before the service call so the DTO reaches the service already carrying
            // the logged-in user's id.
            dto.SetUser(LoggedInUserId());
            var result = await _service.CreateControlePluviometrico(GetIdPropriedade(), dto);
            return Ok(new Responses.DefaultResponse(result, new Responses.Response(1, "O registro foi salvo com sucesso!")));
        }
        catch (Exception e)
        {
            return BadRequest(new Responses.DefaultResponse(e.Message));
        }
    }

    /// <summary>
    /// Endpoint para deletar um novo registro de Controle Pluviometrico..
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    [HttpDelete, Route("api/ControlePluviometrico/{id:Guid}")]
    public async Task<IActionResult> DeleteControlePluviometrico([FromRoute, Required] Guid id)
    {
        try
        {
            // Only the record id and the user id are passed; no property id goes to the service,
            // so any scoping of this record happens there.
            await _service.DeleteControlePluviometrico(id, LoggedInUserId());
            // The payload is null because the delete call yields no value; only the success
            // message is returned.
            return Ok(new Responses.DefaultResponse(null, new Responses.Response(1, "O registro foi excluído com sucesso!")));
        }
        catch (Exception e)
        {
            return BadRequest(new Responses.DefaultResponse(e.Message));
        }
    }

    /// <summary>
    /// Endpoint para editar o controle pluviometrico.
    /// </summary>
    /// <param name="id"></param>
    /// <param name="dto"></param>
    /// <returns></returns>
    [HttpPut, Route("api/ControlePluviometrico/{id:Guid}")]
    public async Task<IActionResult> UpdateControlePluviometrico([FromRoute, Required] Guid id, [FromBody, Required] UpdateControlePluviometricoDto dto)
    {
        try
        {
            dto.SetUser(LoggedInUserId());
            // Like delete, update does not pass GetIdPropriedade; the record is located by the
            // route id alone.
            var result = await _service.UpdateControlePluviometrico(id, dto);
            return Ok(new Responses.DefaultResponse(result, new Responses.Response(1, "O registro foi salvo com sucesso!")));
        }
        catch (Exception e)
        {
            return BadRequest(new Responses.DefaultResponse(e.Message));
        }
    }
}
