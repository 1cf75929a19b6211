/*
 * Exposes HTTP endpoints over ITalhaoCulturaService to list, read, create, update and delete
 * TalhaoCultura records, plus two lookup queries. Each action makes one service call inside a try
 * block. It wraps the result in a DefaultResponse or DefaultPaginatedResponse with status code 1,
 * and turns any exception into a 400 whose body carries only the exception message. Listing,
 * creation and the despesas query are scoped by the base controller's GetIdPropriedade. Writes
 * take the caller from LoggedInUserId, either stamped on the DTO or passed to the service.
 */
using SolvoRa.Application.Dtos.TalhaoCultura;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.WebAPI.Responses;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using System.ComponentModel.DataAnnotations;

namespace SolvoRa.WebAPI.Controllers;

[ApiController]
[SwaggerTag("Operações de Talhão Cultura")]
public class TalhaoCulturaController : ApiBaseController
{
    /// <summary>
    /// Injected by the constructor and used by every action; the controller holds no other state.
    /// </summary>
    private readonly ITalhaoCulturaService _service;

    public TalhaoCulturaController(ITalhaoCulturaService service)
    {
        _service = service;
    }


    [HttpGet, Route("api/TalhaoCultura")]
    public async Task<IActionResult> GetAllTalhaoCultura()
    {
        try
        {
            // No request input filters this list; its scope comes only from GetIdPropriedade.
            var retorno = await _service.GetAllTalhaoCultura(GetIdPropriedade());
            return Ok(new DefaultPaginatedResponse(retorno, new Response(1, "OK!")));
        }
        catch (Exception e)
        {
            return BadRequest(new DefaultResponse(e.Message));
        }
    }

    /// <summary>
    /// Because of the guid route constraint, a non-GUID segment does not match this route, so the
    /// action is never entered for it.
    /// </summary>
    [HttpGet, Route("api/TalhaoCultura/AgriculturaAnual/PossuiRateioItem/{codTalhaoCultura:Guid}")]
    public async Task<IActionResult> AgriculturaAnualPossuiRateioItem([FromRoute][Required] Guid codTalhaoCultura)
    {
        try
        {
            var retorno = await _service.AgriculturaAnualPossuiRateioItem(codTalhaoCultura);
            return Ok(new DefaultPaginatedResponse(retorno, new Response(1, "OK!")));
        }
        catch (Exception e)
        {
            return BadRequest(new DefaultResponse(e.Message));
        }
    }

    [HttpPost, Route("api/TalhaoCultura")]
    public async Task<IActionResult> CreateTalhaoCultura([FromBody][Required] CreateTalhaoCulturaDto dto)
    {
        try
        {
            // Set before the service call so the DTO already carries the caller's id when
            // CreateTalhaoCultura receives it; the property id is passed separately.
            dto.SetUser(LoggedInUserId());
            var retorno = await _service.CreateTalhaoCultura(GetIdPropriedade(), dto);
            return Ok(new DefaultResponse(retorno, new Response(1, "O registro foi salvo com sucesso!")));
        }
        catch (Exception e)
        {
            return BadRequest(new DefaultResponse(e.Message));
        }
    }

    [HttpGet, Route("api/TalhaoCultura/{id:Guid}")]
    public async Task<IActionResult> GetByIdTalhaoCultura([FromRoute][Required] Guid id)
    {
        try
        {
            // Unlike the list and create calls, this lookup gets only the route id and no property
            // id.
            var retorno = await _service.GetByIdTalhaoCultura(id);
            return Ok(new DefaultResponse(retorno, new Response(1, "OK!")));
        }
        catch (Exception e)
        {
            return BadRequest(new DefaultResponse(e.Message));
        }
    }

    [HttpDelete, Route("api/TalhaoCultura/{id:Guid}")]
    public async Task<IActionResult> DeleteTalhaoCultura([FromRoute][Required] Guid id)
    {
        try
        {
            await _service.DeleteTalhaoCultura(id, LoggedInUserId());
            // Delete returns no data, so the payload is null and only the success message reaches
            // the client.
            return Ok(new DefaultResponse(null, new Response(1, "O registro foi excluído com sucesso!")));
        }
        catch (Exception e)
        {
            return BadRequest(new DefaultResponse(e.Message));
        }
    }

    [HttpPut, Route("api/TalhaoCultura/{id:Guid}")]
    public async Task<IActionResult> UpdateTalhaoCultura([FromRoute][Required] Guid id, [FromBody][Required] UpdateTalhaoCulturaPutDto dto)
    {
        try
        {
            dto.SetUser(LoggedInUserId());
            var retorno = await _service.UpdateTalhaoCultura(id, dto);
            return Ok(new DefaultResponse(retorno, new Response(1, "O registro foi salvo com sucesso!")));
        }
        catch (Exception e)
        {
            return BadRequest(new DefaultResponse(e.Message));
        }
    }

    [HttpGet, Route("api/TalhaoCultura/ProducaoVolumoso/Despesas/{id:Guid}")]
    public async Task<IActionResult> GetProducaoVolumosoDespesas([FromRoute][Required] Guid id)
    {
        try
        {
            // Passes both the route id and the property id, and wraps the result as a paginated
            // response.
            var retorno = await _service.GetProducaoVolumosoDespesas(id, GetIdPropriedade());
            return Ok(new DefaultPaginatedResponse(retorno, new Response(1, "OK!")));
        }
        catch (Exception e)
        {
            return BadRequest(new DefaultResponse(e.Message));
        }
    }
}
