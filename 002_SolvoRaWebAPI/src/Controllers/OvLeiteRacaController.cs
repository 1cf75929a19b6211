/*
 * Manages breed records through list, create, delete and update endpoints that delegate straight
 * to the breed service. Create pairs the caller-stamped DTO with GetIdPropriedade, but the list
 * call passes no property id, so this action does not narrow the breeds itself. Delete and update
 * address a record by a Guid route segment. All outcomes use the shared envelopes: paginated for
 * the list, plain with a success message for writes, and a 400 with only the exception message
 * when anything throws.
 */
using SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.WebAPI.Responses;

using Microsoft.AspNetCore.Mvc;

using Swashbuckle.AspNetCore.Annotations;

using System.ComponentModel.DataAnnotations;

namespace SolvoRa.WebAPI.Controllers;

/// <summary>
/// Operações relacionadas aos Raças em Ovinos/Caprinos de Leite - OvLeiteRaca
/// </summary>
[ApiController]
[SwaggerTag("Operações de Ovinocaprinocultura Leite Raça")]
public class OvLeiteRacaController : ApiBaseController
{
    private readonly IOvLeiteRacaService _service;
    public OvLeiteRacaController(IOvLeiteRacaService service)
    {
        _service = service;
    }

    /// <summary>
    /// Obter todos os Raças - OvLeiteRaca
    /// </summary>
    /// <returns></returns>
    [HttpGet]
    [Route("api/OvLeiteRaca")]
    public async Task<IActionResult> GetAllOvLeiteRaca()
    {
        try
        {
            var response = await _service.GetAllOvLeiteRaca();
            return Ok(new DefaultPaginatedResponse(response, new Response(1, "OK!")));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    /// <summary>
    /// Criar um novo registro de Raça - OvLeiteRaca
    /// </summary>
    /// <param name="dto"></param>
    /// <returns></returns>
    [HttpPost]
    [Route("api/OvLeiteRaca")]
    public async Task<IActionResult> CreateOvLeiteRaca([FromBody, Required] CreateOvLeiteRacaDto dto)
    {
        try
        {
            dto.SetUser(LoggedInUserId());
            // The DTO is stamped by SetUser one line earlier; swapping the two lines would send
            // the service a DTO without the user.
            var response = await _service.CreateOvLeiteRaca(GetIdPropriedade(), dto);
            return Ok(new DefaultResponse(response, new Response(1, "O registro foi salvo com sucesso!")));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    /// <summary>
    /// Deletar um registro de Raça - OvLeiteRaca
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    [HttpDelete]
    [Route("api/OvLeiteRaca/{id:Guid}")]
    public async Task<IActionResult> DeleteOvLeiteRaca([FromRoute, Required] Guid id)
    {
        try
        {
            // The deleting user travels as a separate argument because delete has no body. On
            // success the response returns null data with the deletion message.
            await _service.DeleteOvLeiteRaca(id, LoggedInUserId());
            return Ok(new DefaultResponse(null, new Response(1, "O registro foi excluído com sucesso!")));
        }
        catch (Exception ex)
        {
            // Every exception type, whatever its cause in the service, ends as a 400 here; this
            // action produces no other error status.
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    /// <summary>
    /// Atualizar um registro de Raça - OvLeiteRaca
    /// </summary>
    /// <param name="id"></param>
    /// <param name="dto"></param>
    /// <returns></returns>
    [HttpPut]
    [Route("api/OvLeiteRaca/{id:Guid}")]
    public async Task<IActionResult> UpdateOvLeiteRaca([FromRoute, Required] Guid id, [FromBody, Required] UpdateOvLeiteRacaDto dto)
    {
        try
        {
            dto.SetUser(LoggedInUserId());
            // The route id selects the record and the stamped DTO carries the new values. The
            // response holds whatever the service returns after the update.
            var response = await _service.UpdateOvLeiteRaca(id, dto);
            return Ok(new DefaultResponse(response, new Response(1, "O registro foi salvo com sucesso!")));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }
}
