/*
 * Handles sanitary event types with list, create, delete and update endpoints backed by one
 * service. List and create pass GetIdPropriedade, which ties reads and new records to the current
 * property. Delete and update act on a record chosen only by its Guid route segment. Every write
 * records the caller from LoggedInUserId, either via SetUser on the DTO or as a delete argument.
 * Each action answers 200 with a code-1 envelope, or 400 carrying only the exception message.
 */
using SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.WebAPI.Responses;

using Microsoft.AspNetCore.Mvc;

using Swashbuckle.AspNetCore.Annotations;

using System.ComponentModel.DataAnnotations;


namespace SolvoRa.WebAPI.Controllers;

/// <summary>
/// Operações relacionadas aos Tipos de Eventos Sanitários em Ovinos/Caprinos de Leite - OvLeiteTipoEventoSanitario
/// </summary>
[ApiController]
[SwaggerTag("Operações de Ovinocaprinocultura de Leite Tipo Evento Sanitário")]
public class OvLeiteTipoEventoSanitarioController : ApiBaseController
{
    /// <summary>
    /// The service is readonly and assigned once in the constructor, so all four actions of a
    /// request share the same service instance.
    /// </summary>
    private readonly IOvLeiteTipoEventoSanitarioService _service;
    public OvLeiteTipoEventoSanitarioController(IOvLeiteTipoEventoSanitarioService service)
    {
        _service = service;
    }

    /// <summary>
    /// Obter todos os Tipos de Eventos Sanitários - OvLeiteTipoEventoSanitario
    /// </summary>
    /// <returns></returns>
    [HttpGet]
    [Route("api/OvLeiteTipoEventoSanitario")]
    public async Task<IActionResult> GetAllOvLeiteTipoEventoSanitario()
    {
        try
        {
            var response = await _service.GetAllOvLeiteTipoEventoSanitario(GetIdPropriedade());
            // Reads use DefaultPaginatedResponse while the writes below use DefaultResponse, so
            // clients must expect both shapes.
            return Ok(new DefaultPaginatedResponse(response, new Response(1, "OK!")));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    /// <summary>
    /// Criar um novo registro de Tipo Evento Sanitário - OvLeiteTipoEventoSanitario
    /// </summary>
    /// <param name="dto"></param>
    /// <returns></returns>
    [HttpPost]
    [Route("api/OvLeiteTipoEventoSanitario")]
    public async Task<IActionResult> CreateOvLeiteTipoEventoSanitario([FromBody, Required] CreateOvLeiteTipoEventoSanitarioDto dto)
    {
        try
        {
            dto.SetUser(LoggedInUserId());
            // The user is stamped on the line above, before the service sees the DTO, and the
            // property id scopes the new type.
            var response = await _service.CreateOvLeiteTipoEventoSanitario(GetIdPropriedade(), dto);
            return Ok(new DefaultResponse(response, new Response(1, "O registro foi salvo com sucesso!")));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    /// <summary>
    /// Deletar um registro de Tipo Evento Sanitário - OvLeiteTipoEventoSanitario
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    [HttpDelete]
    [Route("api/OvLeiteTipoEventoSanitario/{id:Guid}")]
    public async Task<IActionResult> DeleteOvLeiteTipoEventoSanitario([FromRoute, Required] Guid id)
    {
        try
        {
            // The {id:Guid} route constraint keeps non-Guid ids from matching, so this method
            // always receives a parsed Guid.
            await _service.DeleteOvLeiteTipoEventoSanitario(id, LoggedInUserId());
            // The data is null because delete returns only the success message.
            return Ok(new DefaultResponse(null, new Response(1, "O registro foi excluído com sucesso!")));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    /// <summary>
    /// Atualizar um registro de Tipo Evento Sanitário - OvLeiteTipoEventoSanitario
    /// </summary>
    /// <param name="id"></param>
    /// <param name="dto"></param>
    /// <returns></returns>
    [HttpPut]
    [Route("api/OvLeiteTipoEventoSanitario/{id:Guid}")]
    public async Task<IActionResult> UpdateOvLeiteTipoEventoSanitario([FromRoute, Required] Guid id, [FromBody, Required] UpdateOvLeiteTipoEventoSanitarioDto dto)
    {
        try
        {
            dto.SetUser(LoggedInUserId());
            // Update receives no property id, only the route id and the stamped DTO.
            var response = await _service.UpdateOvLeiteTipoEventoSanitario(id, dto);
            return Ok(new DefaultResponse(response, new Response(1, "O registro foi salvo com sucesso!")));
        }
        catch (Exception ex)
        {
            // The client sees the raw exception message in the 400 body.
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }
}
