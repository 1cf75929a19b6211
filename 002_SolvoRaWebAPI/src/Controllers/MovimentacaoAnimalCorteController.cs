/*
 * Records a cut-animal movement through a single POST. It stamps the logged-in user on the DTO and
 * hands the DTO to IMovimentacaoAnimalCorteService. Any exception raised along the way is turned
 * into a 400 carrying its message.
 */
using SolvoRa.Application.Dtos.MovimentacaoAnimalCorte;
using SolvoRa.Application.Interfaces;
using SolvoRa.WebAPI.Responses;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using Swashbuckle.AspNetCore.Annotations;
using System.ComponentModel.DataAnnotations;

namespace SolvoRa.WebAPI.Controllers
{
    [ApiController]
    [SwaggerTag("Operações de Movimentacao Animal Corte")]
    public class MovimentacaoAnimalCorteController : ApiBaseController
    {
        private readonly IMovimentacaoAnimalCorteService _service;

        public MovimentacaoAnimalCorteController(IMovimentacaoAnimalCorteService service) => _service = service;

        [Route("api/MovimentacaoAnimalCorte"), HttpPost]
        public async Task<IActionResult> CreateMovimentacaoAnimalCorte([FromBody, Required] CreateMovimentacaoAnimalCorteDto dto)
        {
            try
            {
                dto.SetUser(LoggedInUserId());

                // No value from the service is used, so on success the response data is the
                // literal string "OK" rather than a saved record.
                await _service.CreateMovimentacaoAnimalCorte(dto);

                return Ok(new DefaultResponse("OK", new Response(1, "O registro foi salvo com sucesso!")));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

    }
}
