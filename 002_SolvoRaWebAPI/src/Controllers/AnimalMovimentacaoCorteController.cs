/*
 * Exposes endpoints over AnimalMovimentacaoCorte records: a list, a herd-evolution view per unit,
 * a lot refresh for a reference date, and create, update and delete. Each one delegates to the
 * injected IAnimalMovimentacaoCorteService. Every call except update and delete is scoped by
 * GetIdPropriedade(). The logged-in user reaches the service in two ways: create sets it on the
 * dto, while update and delete pass LoggedInUserId() as an extra argument. An exception thrown
 * inside any action becomes a 400 containing only its message.
 */
using System.ComponentModel.DataAnnotations;
using SolvoRa.Application.Dtos.AnimalMovimentacaoCorte;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.WebAPI.Responses;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;

namespace SolvoRa.WebAPI.Controllers;

[ApiController]
[SwaggerTag("Operações de Animal Movimentacao Corte")]
public class AnimalMovimentacaoCorteController : ApiBaseController
{
    private readonly IAnimalMovimentacaoCorteService _service;

    public AnimalMovimentacaoCorteController(IAnimalMovimentacaoCorteService service)
    {
        _service = service;
    }

    /// <summary>
    /// Retorna todos os dados de AnimalMovimentacaoCorte
    /// </summary>
    [HttpGet]
    [Route("api/AnimalMovimentacaoCorte")]
    public async Task<IActionResult> GetAllAnimalMovimentacaoCorte()
    {
        try
        {
            // The list is scoped by GetIdPropriedade() and returned in a paginated wrapper.
            var result = await _service.GetAllAnimalMovimentacaoCorte(GetIdPropriedade());
            return Ok(new DefaultPaginatedResponse(result, new Response(1, "OK!")));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    /// <summary>
    /// Retorna todos os dados Evolução Rebanho de AnimalMovimentacaoCorte
    /// </summary>
    [HttpGet]
    [Route("api/AnimalMovimentacaoCorte/EvolucaoRebanho/{unidade}")]
    public async Task<IActionResult> GetAnimalMovimentacaoCorteEvolucaoRebanho([FromRoute] string unidade)
    {
        try
        {
            // The unidade route segment is forwarded as raw text, so whatever string routing
            // captures reaches the service unchanged.
            var result = await _service.GetAnimalMovimentacaoCorteEvolucaoRebanho(GetIdPropriedade(), unidade);
            return Ok(new DefaultPaginatedResponse(result, new Response(1, "OK!")));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    /// <summary>
    /// Retorna todos os dados AtualizarLotes de AnimalMovimentacaoCorte
    /// </summary>
    [HttpGet]
    [Route("api/AnimalMovimentacaoCorte/AtualizarLotes/{referencia}")]
    public async Task<IActionResult> GetAnimalMovimentacaoCorteAtualizarLotes(
        [FromRoute] DateTime referencia
    )
    {
        // The referencia segment is model-bound to a DateTime. With [ApiController], text that
        // fails to bind makes model state invalid, and the framework answers with a 400 before
        // this method runs.
        try
        {
            // This GET awaits the service only for its effect and uses no value from the call.
            await _service.GetAnimalMovimentacaoCorteAtualizarLotes(GetIdPropriedade(), referencia);
            // The response always carries a null payload with "OK!" once the awaited call
            // completes without throwing.
            return Ok(new DefaultPaginatedResponse(null, new Response(1, "OK!")));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    /// <summary>
    /// Realiza a criação de um AnimalMovimentacaoCorte
    /// </summary>
    [HttpPost]
    [Route("api/AnimalMovimentacaoCorte")]
    public async Task<IActionResult> CreateAnimalMovimentacaoCorte(
        [FromBody] [Required] CreateAnimalMovimentacaoCorteDto dto
    )
    {
        try
        {
            // SetUser must come before the create call so the dto already holds the user when the
            // service reads it.
            dto.SetUser(LoggedInUserId());
            var result = await _service.CreateAnimalMovimentacaoCorte(GetIdPropriedade(), dto);
            return Ok(new DefaultResponse(result, new Response(1, "O registro foi salvo com sucesso!")));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    /// <summary>
    /// Realiza a remoção de um AnimalMovimentacaoCorte
    /// </summary>
    [HttpDelete]
    [Route("api/AnimalMovimentacaoCorte/{id:Guid}")]
    public async Task<IActionResult> DeleteAnimalMovimentacaoCorte([FromRoute] [Required] Guid id)
    {
        try
        {
            // The user id is passed beside the record id, and a successful delete returns no data.
            await _service.DeleteAnimalMovimentacaoCorte(id, LoggedInUserId());
            return Ok(new DefaultResponse(null, new Response(1, "O registro foi excluído com sucesso!")));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    /// <summary>
    /// Realiza a atualização de um um AnimalMovimentacaoCorte
    /// </summary>
    [HttpPut]
    [Route("api/AnimalMovimentacaoCorte/{id:Guid}")]
    public async Task<IActionResult> UpdateAnimalMovimentacaoCorte(
        [FromRoute] [Required] Guid id,
        [FromBody] [Required] UpdateAnimalMovimentacaoCorteDto dto
    )
    {
        try
        {
            // The dto is not stamped here. Instead, the user id reaches the service as a third
            // argument, so any use of it happens inside the service.
            var result = await _service.UpdateAnimalMovimentacaoCorte(id, dto, LoggedInUserId());
            return Ok(new DefaultResponse(result, new Response(1, "O registro foi salvo com sucesso!")));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }
}
