/*
 * Manages semen records with list, create, delete and update endpoints. List and create are both
 * scoped by GetIdPropriedade, so reads and inserts go through the property resolved by the base
 * controller. Delete and update pass just the route Guid and leave it to the service to find the
 * record. Writes stamp the caller from LoggedInUserId first. Results come back in the shared
 * envelopes, and any exception becomes a 400 with its message.
 */
using SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.WebAPI.Responses;

using Microsoft.AspNetCore.Mvc;

using Swashbuckle.AspNetCore.Annotations;

using System.ComponentModel.DataAnnotations;

namespace SolvoRa.WebAPI.Controllers;

/// <summary>
/// Operações relacionadas aos Sêmens em Ovinos/Caprinos de Leite - OvLeiteSemen
/// </summary>
[ApiController]
[SwaggerTag("Operações de Ovinocaprinocultura Leite Semen")]
public class OvLeiteSemenController : ApiBaseController
{
    private readonly IOvLeiteSemenService _service;
    public OvLeiteSemenController(IOvLeiteSemenService service)
    {
        _service = service;
    }

    /// <summary>
    /// Obter todos os Sêmens - OvLeiteSemen
    /// </summary>
    /// <returns></returns>
    [HttpGet]
    [Route("api/OvLeiteSemen")]
    public async Task<IActionResult> GetAllOvLeiteSemen()
    {
        try
        {
            // The property id is the only argument, so no other query value narrows the list.
            var response = await _service.GetAllOvLeiteSemen(GetIdPropriedade());
            return Ok(new DefaultPaginatedResponse(response, new Response(1, "OK!")));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    /// <summary>
    /// Criar um novo registro de Sêmen - OvLeiteSemen
    /// </summary>
    /// <param name="dto"></param>
    /// <returns></returns>
    [HttpPost]
    [Route("api/OvLeiteSemen")]
    public async Task<IActionResult> CreateOvLeiteSemen([FromBody, Required] CreateOvLeiteSemenDto dto)
    {
        try
        {
            dto.SetUser(LoggedInUserId());
            // SetUser runs first so the stored record is attributed to the caller, and the
            // property id ties the record to the current property.
            var response = await _service.CreateOvLeiteSemen(GetIdPropriedade(), dto);
            return Ok(new DefaultResponse(response, new Response(1, "O registro foi salvo com sucesso!")));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    /// <summary>
    /// Deletar um registro de Sêmen - OvLeiteSemen
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    [HttpDelete]
    [Route("api/OvLeiteSemen/{id:Guid}")]
    public async Task<IActionResult> DeleteOvLeiteSemen([FromRoute, Required] Guid id)
    {
        try
        {
            // Delete has no DTO, so the user id goes straight to the service together with the
            // route id.
            await _service.DeleteOvLeiteSemen(id, LoggedInUserId());
            return Ok(new DefaultResponse(null, new Response(1, "O registro foi excluído com sucesso!")));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    /// <summary>
    /// Atualizar um registro de Sêmen - OvLeiteSemen
    /// </summary>
    /// <param name="id"></param>
    /// <param name="dto"></param>
    /// <returns></returns>
    [HttpPut]
    [Route("api/OvLeiteSemen/{id:Guid}")]
    public async Task<IActionResult> UpdateOvLeiteSemen([FromRoute, Required] Guid id, [FromBody, Required] UpdateOvLeiteSemenDto dto)
    {
        try
        {
            // [ApiController] answers a body that fails validation, or a missing body given
            // [Required], with a 400 before this line runs.
            dto.SetUser(LoggedInUserId());
            var response = await _service.UpdateOvLeiteSemen(id, dto);
            return Ok(new DefaultResponse(response, new Response(1, "O registro foi salvo com sucesso!")));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }
}
