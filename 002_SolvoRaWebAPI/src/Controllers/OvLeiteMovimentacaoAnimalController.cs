/*
 * Accepts one POST that records animal movements from a multi-entry DTO. The caller's id is
 * stamped onto the DTO before it is handed to the service. Success returns a code-1 envelope with
 * the service result, and any exception becomes a 400 with its message.
 */
using SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.WebAPI.Responses;

using Microsoft.AspNetCore.Mvc;

using Swashbuckle.AspNetCore.Annotations;

using System.ComponentModel.DataAnnotations;

namespace SolvoRa.WebAPI.Controllers;

/// <summary>
/// Operações relacionadas aos Movimentação Animal em Ovinos/Caprinos - OvLeiteMovimentacaoAnimal
/// </summary>
[ApiController]
[SwaggerTag("Operações de Ovinocaprinocultura Movimentacao Animal")]
public class OvLeiteMovimentacaoAnimalController : ApiBaseController
{
    private readonly IOvLeiteMovimentacaoAnimalService _service;
    public OvLeiteMovimentacaoAnimalController(IOvLeiteMovimentacaoAnimalService service)
    {
        _service = service;
    }

    /// <summary>
    /// Criar um novo registro de Movimentação Animal - OvLeiteMovimentacaoAnimal
    /// </summary>
    /// <param name="dto"></param>
    /// <returns></returns>
    [HttpPost]
    [Route("api/OvLeiteMovimentacaoAnimal")]
    public async Task<IActionResult> Post([FromBody, Required] OvLeiteMovimentacaoAnimalMultiplaDto dto)
    {
        try
        {
            // This must come before Post so the service sees the user on the DTO.
            dto.SetUser(LoggedInUserId());
            // The service gets only the DTO, with no property id from the base controller and no
            // route id.
            var response = await _service.Post(dto);
            return Ok(new DefaultResponse(response, new Response(1, "O registro foi salvo com sucesso!")));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }
}
