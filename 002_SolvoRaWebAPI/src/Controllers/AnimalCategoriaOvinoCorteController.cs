/*
 * Exposes list, create, update, delete and default-lot endpoints for AnimalCategoriaOvinoCorte
 * records, each delegating to the injected IAnimalCategoriaOvinoCorteService. GetIdPropriedade()
 * from the base controller scopes the listing, creation and lot check. LoggedInUserId() is set on
 * the dto before create and update, and passed with the id on delete. Successful results are
 * wrapped in a DefaultResponse, or a DefaultPaginatedResponse for the list, with code 1. An
 * exception thrown inside any action becomes a 400 with just its message.
 */
using System.ComponentModel.DataAnnotations;
using SolvoRa.Application.Dtos.AnimalCategoriaOvinoCorte;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.WebAPI.Responses;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;

namespace SolvoRa.WebAPI.Controllers;

[ApiController]
[SwaggerTag("Operações de Animal Categoria Ovino Corte")]
public class AnimalCategoriaOvinoCorteController : ApiBaseController
{
    private readonly IAnimalCategoriaOvinoCorteService _service;

    public AnimalCategoriaOvinoCorteController(IAnimalCategoriaOvinoCorteService service)
    {
        _service = service;
    }

    /// <summary>
    /// Retorna todos os AnimalCategoriaOvinoCorte
    /// </summary>
    [HttpGet]
    [Route("api/AnimalCategoriaOvinoCorte")]
    public async Task<IActionResult> GetAllAnimalCategoriaOvinoCorte()
    {
        try
        {
            // The list is scoped by GetIdPropriedade() and returned in a paginated wrapper.
            var result = await _service.GetAllAnimalCategoriaOvinoCorte(GetIdPropriedade());
            return Ok(new DefaultPaginatedResponse(result, new Response(1, "OK!")));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    /// <summary>
    /// Realiza a criação de um AnimalCategoriaOvinoCorte
    /// </summary>
    [HttpPost]
    [Route("api/AnimalCategoriaOvinoCorte")]
    public async Task<IActionResult> CreateAnimalCategoriaOvinoCorte(
        [FromBody] [Required] CreateAnimalCategoriaOvinoCorteDto dto
    )
    {
        try
        {
            // The user must be on the dto before the create call so the service sees it, and the
            // property id travels as a separate argument.
            dto.SetUser(LoggedInUserId());
            var result = await _service.CreateAnimalCategoriaOvinoCorte(GetIdPropriedade(), dto);
            return Ok(new DefaultResponse(result, new Response(1, "O registro foi salvo com sucesso!")));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    /// <summary>
    /// Se não existir um lote Padrao, cria o lote padrao
    /// </summary>
    [HttpPost]
    [Route("api/AnimalCategoriaOvinoCorte/VerificaLotes")]
    public async Task<IActionResult> AnimalCategoriaOvinoCorteVerificaLotes()
    {
        try
        {
            // Whatever value the service returns is wrapped as { id = result }, so clients read it
            // from data.id.
            var result = await _service.AnimalCategoriaOvinoCorteVerificaLotes(GetIdPropriedade());

            // The success message and code 1 are fixed and do not depend on result; only an
            // exception produces a different outcome, a 400.
            return Ok(new DefaultResponse(new { id = result }, new Response(1, "Lotes criados com sucesso!")));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    /// <summary>
    /// Realiza a remoção de um AnimalCategoriaOvinoCorte
    /// </summary>
    [HttpDelete]
    [Route("api/AnimalCategoriaOvinoCorte/{id:Guid}")]
    public async Task<IActionResult> DeleteAnimalCategoriaOvinoCorte([FromRoute] [Required] Guid id)
    {
        try
        {
            // The user id accompanies the record id, and a successful delete returns a null
            // payload.
            await _service.DeleteAnimalCategoriaOvinoCorte(id, LoggedInUserId());
            return Ok(new DefaultResponse(null, new Response(1, "O registro foi excluído com sucesso!")));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    /// <summary>
    /// Realiza a atualização de um um AnimalCategoriaOvinoCorte
    /// </summary>
    [HttpPut]
    [Route("api/AnimalCategoriaOvinoCorte/{id:Guid}")]
    public async Task<IActionResult> UpdateAnimalCategoriaOvinoCorte(
        [FromRoute] [Required] Guid id,
        [FromBody] [Required] UpdateAnimalCategoriaOvinoCorteDto dto
    )
    {
        try
        {
            // The user is stamped on the dto before the update call, and the route id is passed
            // separately rather than taken from the dto.
            dto.SetUser(LoggedInUserId());
            var result = await _service.UpdateAnimalCategoriaOvinoCorte(id, dto);
            return Ok(new DefaultResponse(result, new Response(1, "O registro foi salvo com sucesso!")));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }
}
