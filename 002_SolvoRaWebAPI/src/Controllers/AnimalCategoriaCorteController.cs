/*
 * Exposes list, create, update, delete and lot-check endpoints for AnimalCategoriaCorte records by
 * delegating to the injected IAnimalCategoriaCorteService. The list, create and lot-check calls
 * are scoped by GetIdPropriedade(). Create, update and delete carry LoggedInUserId() from the base
 * controller: writes set it on the dto, and delete passes it beside the id. An exception thrown
 * inside any action becomes a 400 holding only its message. The lot check is the one action whose
 * response code is not fixed at 1, because it reflects the integer the service returns.
 */
using System.ComponentModel.DataAnnotations;
using SolvoRa.Application.Dtos.AnimalCategoriaCorte;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.WebAPI.Responses;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;

namespace SolvoRa.WebAPI.Controllers;

[ApiController]
[SwaggerTag("Operações de Animal Categoria de Corte")]
public class AnimalCategoriaCorteController : ApiBaseController
{
    private readonly IAnimalCategoriaCorteService _service;

    public AnimalCategoriaCorteController(IAnimalCategoriaCorteService service)
    {
        _service = service;
    }

    /// <summary>
    /// Retorna todos os AnimalCategoriaCorte
    /// </summary>
    [HttpGet]
    [Route("api/AnimalCategoriaCorte")]
    public async Task<IActionResult> GetAllAnimalCategoriaCorte()
    {
        try
        {
            // The list is scoped by the value from GetIdPropriedade() and returned in a paginated
            // wrapper.
            var result = await _service.GetAllAnimalCategoriaCorte(GetIdPropriedade());
            return Ok(new DefaultPaginatedResponse(result, new Response(1, "OK!")));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    /// <summary>
    /// Verifica se um lote precisa ser criado e criar
    /// </summary>
    [HttpPost]
    [Route("api/AnimalCategoriaCorte/VerificaLotes")]
    public async Task<IActionResult> GetAnimalCategoriaCorteVerificaLotes()
    {
        try
        {
            // The service answers with an integer status, and the switch below turns that status
            // into the client message.
            var result = await _service.GetAnimalCategoriaCorteVerificaLotes(GetIdPropriedade());
            var mensagem = "";

            // A status of 0 throws inside the try, so it lands in the catch and the client gets a
            // 400 with "Erro na VerificacaoLoteCorte". Statuses 1 and 2 choose their messages. Any
            // other value matches no case and is returned as a 200 with an empty message.
            switch (result)
            {
                case 0:
                    throw new Exception("Erro na VerificacaoLoteCorte");
                case 1:
                    mensagem = "Lotes criados com sucesso!";
                    break;
                case 2:
                    mensagem = "Não houve necessidade de criar novos lotes";
                    break;
            }

            // The status is used as both the payload and the response code. For example, when
            // nothing needed creating the client gets a 200 with data 2, code 2 and "Não houve
            // necessidade de criar novos lotes".
            return Ok(new DefaultResponse(result, new Response(result, mensagem)));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    /// <summary>
    /// Realiza a criação de um AnimalCategoriaCorte
    /// </summary>
    [HttpPost]
    [Route("api/AnimalCategoriaCorte")]
    public async Task<IActionResult> CreateAnimalCategoriaCorte(
        [FromBody] [Required] CreateAnimalCategoriaCorteDto dto
    )
    {
        try
        {
            // The user id is stored on the dto before the service call so the service receives it
            // with the data, while the property id goes in as a separate argument.
            dto.SetUser(LoggedInUserId());
            var result = await _service.CreateAnimalCategoriaCorte(GetIdPropriedade(), dto);
            return Ok(new DefaultResponse(result, new Response(1, "O registro foi salvo com sucesso!")));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    /// <summary>
    /// Realiza a remoção de um AnimalCategoriaCorte
    /// </summary>
    [HttpDelete]
    [Route("api/AnimalCategoriaCorte/{id:Guid}")]
    public async Task<IActionResult> DeleteAnimalCategoriaCorte([FromRoute] [Required] Guid id)
    {
        try
        {
            // The user id is passed beside the record id, and the response carries no data, only
            // the fixed deletion message.
            await _service.DeleteAnimalCategoriaCorte(id, LoggedInUserId());
            return Ok(new DefaultResponse(null, new Response(1, "O registro foi excluído com sucesso!")));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    /// <summary>
    /// Realiza a atualização de um um AnimalCategoriaCorte
    /// </summary>
    [HttpPut]
    [Route("api/AnimalCategoriaCorte/{id:Guid}")]
    public async Task<IActionResult> UpdateAnimalCategoriaCorte(
        [FromRoute] [Required] Guid id,
        [FromBody] [Required] UpdateAnimalCategoriaCorteDto dto
    )
    {
        try
        {
            dto.SetUser(LoggedInUserId());
            // The route id is passed to the service as its own argument, next to the dto, rather
            // than read from the dto.
            var result = await _service.UpdateAnimalCategoriaCorte(id, dto);
            return Ok(new DefaultResponse(result, new Response(1, "O registro foi salvo com sucesso!")));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }
}
