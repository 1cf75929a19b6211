/*
 * Provides list, create, delete and update endpoints for movement reasons. Writes stamp the caller
 * from LoggedInUserId before delegating: create and update do it through the DTO's SetUser, and
 * delete passes the id to the service directly. Create also scopes the new record with
 * GetIdPropriedade, while list and update pass no property id. Every action returns 200 with a
 * code-1 envelope on success and a 400 with the exception message on any failure.
 */
using SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.WebAPI.Responses;

using Microsoft.AspNetCore.Mvc;

using Swashbuckle.AspNetCore.Annotations;

using System.ComponentModel.DataAnnotations;

namespace SolvoRa.WebAPI.Controllers;

/// <summary>
/// Operações relacionadas as Movimentações em Ovinos/Caprinos de Leite - OvLeiteMotivoMovimentacao
/// </summary>
[ApiController]
[SwaggerTag("Operações de Ovinocaprinocultura Leite Motivo Movimentação")]
public class OvLeiteMotivoMovimentacaoController : ApiBaseController
{
    /// <summary>
    /// Being readonly, the service is set once in the constructor and only read afterwards.
    /// </summary>
    private readonly IOvLeiteMotivoMovimentacaoService _service;
    public OvLeiteMotivoMovimentacaoController(IOvLeiteMotivoMovimentacaoService service)
    {
        _service = service;
    }

    /// <summary>
    /// Obter todos os Motivos de Movimentações - OvLeiteMotivoMovimentacao
    /// </summary>
    /// <returns></returns>
    [HttpGet]
    [Route("api/OvLeiteMotivoMovimentacao")]
    public async Task<IActionResult> GetAllOvLeiteMotivoMovimentacao()
    {
        try
        {
            // The call takes no arguments, so this action does not scope the listing to the
            // caller's property.
            var response = await _service.GetAllOvLeiteMotivoMovimentacao();
            return Ok(new DefaultPaginatedResponse(response, new Response(1, "OK!")));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    /// <summary>
    /// Criar um novo registro de Motivo Movimentação - OvLeiteMotivoMovimentacao
    /// </summary>
    /// <param name="dto"></param>
    /// <returns></returns>
    [HttpPost]
    [Route("api/OvLeiteMotivoMovimentacao")]
    public async Task<IActionResult> CreateOvLeiteMotivoMovimentacao([FromBody, Required] CreateOvLeiteMotivoMovimentacaoDto dto)
    {
        try
        {
            dto.SetUser(LoggedInUserId());
            // Order matters here: SetUser runs first so the DTO already carries the user when the
            // service stores it along with the property id.
            var response = await _service.CreateOvLeiteMotivoMovimentacao(GetIdPropriedade(), dto);
            return Ok(new DefaultResponse(response, new Response(1, "O registro foi salvo com sucesso!")));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    /// <summary>
    /// Deletar um registro de Motivo Movimentação - OvLeiteMotivoMovimentacao
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    [HttpDelete]
    [Route("api/OvLeiteMotivoMovimentacao/{id:Guid}")]
    public async Task<IActionResult> DeleteOvLeiteMotivoMovimentacao([FromRoute, Required] Guid id)
    {
        try
        {
            // The :Guid route constraint means a malformed id never reaches this method, because
            // the request fails to match the route. The user id is passed alongside the record id
            // because delete has no DTO to stamp.
            await _service.DeleteOvLeiteMotivoMovimentacao(id, LoggedInUserId());
            // Delete returns no payload, so the envelope's data slot is null.
            return Ok(new DefaultResponse(null, new Response(1, "O registro foi excluído com sucesso!")));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    /// <summary>
    /// Atualizar um registro de Motivo Movimentação - OvLeiteMotivoMovimentacao
    /// </summary>
    /// <param name="id"></param>
    /// <param name="dto"></param>
    /// <returns></returns>
    [HttpPut]
    [Route("api/OvLeiteMotivoMovimentacao/{id:Guid}")]
    public async Task<IActionResult> UpdateOvLeiteMotivoMovimentacao([FromRoute, Required] Guid id, [FromBody, Required] UpdateOvLeiteMotivoMovimentacaoDto dto)
    {
        try
        {
            dto.SetUser(LoggedInUserId());
            // The record is chosen by the route id, while the DTO supplies the new values and the
            // stamped user.
            var response = await _service.UpdateOvLeiteMotivoMovimentacao(id, dto);
            return Ok(new DefaultResponse(response, new Response(1, "O registro foi salvo com sucesso!")));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }
}
