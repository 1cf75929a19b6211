/*
 * Exposes HTTP endpoints to list, create, update and delete ValorAnimaisOvinoCorte records. Each
 * action hands the work to the injected service and wraps the result or message in a
 * DefaultResponse or DefaultPaginatedResponse envelope. Listing and creation are scoped by the
 * value from GetIdPropriedade. Create and update stamp LoggedInUserId onto the DTO before the
 * service call, and delete passes it as an argument. Any exception becomes a 400 carrying only its
 * message.
 */
using SolvoRa.Application.Dtos.ValorAnimaisOvinoCorte;
using SolvoRa.WebAPI.Responses;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using SolvoRa.Application.Interfaces.Services;
using System.ComponentModel.DataAnnotations;

namespace SolvoRa.WebAPI.Controllers;

[ApiController]
[SwaggerTag("Operações de Valor Animais Ovino Corte")]
public class ValorAnimaisOvinoCorteController : ApiBaseController
{
    /// <summary>
    /// Injected once by the constructor and used by every action.
    /// </summary>
    private readonly IValorAnimaisOvinoCorteService _service;

    public ValorAnimaisOvinoCorteController(IValorAnimaisOvinoCorteService service)
    {
        _service = service;
    }

    [HttpGet]
    [Route("api/ValorAnimaisOvinoCorte")]
    public async Task<IActionResult> GetAllValorAnimaisOvinoCorte()
    {
        try
        {           
            // The service receives only the property id, with no paging arguments, yet the result
            // is wrapped in the paginated envelope.
            var resultado = await _service.GetAllValorAnimaisOvinoCorte(GetIdPropriedade());
            return Ok(new DefaultPaginatedResponse(resultado, new Response(1, "OK!", [])));
        }
        catch (Exception ex)
        {
            // Catches every exception type, so service validation errors and unexpected failures
            // both reach the client as a 400 with the exception message.
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }



    [HttpPost]
    [Route("api/ValorAnimaisOvinoCorte")]
    public async Task<IActionResult> CreateValorAnimaisOvinoCorte([FromBody, Required] CreateValorAnimaisOvinoCorteDto dto)
    {
        try
        {
            // Setting the user must happen before the service call so the service sees who made
            // the change.
            dto.SetUser(LoggedInUserId());
            // Creation is tied to the current property, but the update below receives only the
            // route id and the DTO.
            var resultado = await _service.CreateValorAnimaisOvinoCorte(GetIdPropriedade(), dto);
            return Ok(new DefaultResponse(resultado, new Response(1, "O registro foi salvo com sucesso!", [])));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpDelete]
    [Route("api/ValorAnimaisOvinoCorte/{id:Guid}")]
    public async Task<IActionResult> DeleteValorAnimaisOvinoCorte([FromRoute, Required] Guid id)
    {
        try
        {
            // Delete has no body, so the user id is passed as a separate argument instead.
            await _service.DeleteValorAnimaisOvinoCorte(id, LoggedInUserId());
            return Ok(new DefaultResponse(null, new Response(1, "O registro foi excluído com sucesso!", [])));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    /// <summary>
    /// The {id:Guid} constraint means a non-GUID id never matches this route and so never reaches
    /// the action.
    /// </summary>
    [HttpPut]
    [Route("api/ValorAnimaisOvinoCorte/{id:Guid}")]
    public async Task<IActionResult> UpdateValorAnimaisOvinoCorte([FromRoute, Required] Guid id, [FromBody, Required] UpdateValorAnimaisOvinoCorteDto dto)
    {
        try
        {
            dto.SetUser(LoggedInUserId());
            var resultado = await _service.UpdateValorAnimaisOvinoCorte(id, dto);
            return Ok(new DefaultResponse(resultado, new Response(1, "O registro foi salvo com sucesso!", [])));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }
}
