using SolvoRa.Application.Dtos.Pisicultura;
using SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.WebAPI.Responses;

using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;

using Swashbuckle.AspNetCore.Annotations;

using System.ComponentModel.DataAnnotations;

namespace SolvoRa.WebAPI.Controllers;

/// <summary>
/// Operações relacionadas a Pesagens em Ovinos/Caprinos de Leite - OvLeitePesagem
/// </summary>
[ApiController]
[SwaggerTag("Operações de Ovinocaprinocultura de Leite Pessagem")]
public class OvLeitePesagemController : ApiBaseController
{
    /// <summary>
    /// Serves weighing launch dates, lookup by date, and updates.
    /// </summary>
    private readonly IOvLeitePesagemService _service;
    public OvLeitePesagemController(IOvLeitePesagemService service)
    {
        _service = service;
    }

    /// <summary>
    /// Obter as datas de lançamentos de Pesagens existente - OvLeitePesagem
    /// </summary>
    /// <returns></returns>
    [HttpGet]
    [Route("api/OvLeitePesagem/getPesagemLancDates")]
    public async Task<IActionResult> GetPesagemLancDates()
    {
        try
        {
            // Lists only the dates for the logged-in user's farm.
            var response = await _service.GetPesagemLancDates(GetIdPropriedade());
            return Ok(new DefaultPaginatedResponse(response, new Response(1, "OK!")));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    /// <summary>
    /// Obter os registros de Pesagens existentes pela data de lançamento - OvLeitePesagem
    /// </summary>
    /// <param name="date"></param>
    /// <param name="x"></param>
    /// <returns></returns>
    [HttpGet]
    [Route("api/OvLeitePesagem")]
    public async Task<IActionResult> GetOvLeitePesagem([FromQuery] DateTime date, [FromQuery] string x = "x")
    {
        try
        {
            // When x is left out of the query it defaults to "x", and it is passed to the service
            // unchanged. A missing date binds as DateTime's default value.
            var response = await _service.GetOvLeitePesagem(GetIdPropriedade(), date, x);
            return Ok(new DefaultPaginatedResponse(response, new Response(1, "OK!")));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    /// <summary>
    /// Atualizar um registro de Pesagem - OvLeitePesagem
    /// </summary>
    /// <param name="id"></param>
    /// <param name="dto"></param>
    /// <returns></returns>
    [HttpPut]
    [Route("api/OvLeitePesagem/{id:Guid}")]
    public async Task<IActionResult> UpdateOvLeitePesagem([FromRoute, Required] Guid id, [FromBody, Required] UpdateOvLeitePesagemDto dto)
    {
        try
        {
            // The user must be set before the update so the service can record who made the
            // change.
            dto.SetUser(LoggedInUserId());
            // The route id picks the weighing record; no farm id is passed on update.
            var response = await _service.UpdateOvLeitePesagem(id, dto);
            return Ok(new DefaultResponse(response, new Response(1, "O registro foi salvo com sucesso!")));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }
}
