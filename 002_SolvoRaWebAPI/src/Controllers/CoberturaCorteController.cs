/*
 * Lists coverings for a breeding season within the current property and records a covering under a
 * given id, both forwarding to ICoberturaCorteService. Create runs in a fixed order: the logged-in
 * user is stamped onto the DTO first, and only then is the service called with the route id and
 * that DTO.
 */
using System.ComponentModel.DataAnnotations;

using SolvoRa.Application.Dtos.CoberturaCorte;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.WebAPI.Responses;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;

namespace SolvoRa.WebAPI.Controllers
{
    [ApiController]
    [SwaggerTag("Operações de Cobertura Bovino Corte")]
    public class CoberturaCorteController : ApiBaseController
    {
        private readonly ICoberturaCorteService _service;

        public CoberturaCorteController(ICoberturaCorteService service) => _service = service;

        [HttpGet]
        [Route("api/CoberturaCorte/CoberturasPorEstacaoMonta/{estacaoMontaRowId}/{isDiagnostico}")]
        public async Task<IActionResult> GetCoberturasPorEstacaoMonta([FromRoute][Required] Guid estacaoMontaRowId, [FromQuery] Guid[] categorias,  bool isDiagnostico = false)
        {
            try
            {
                var coberturas = await _service.GetCoberturasPorEstacaoMonta(GetIdPropriedade(), estacaoMontaRowId, categorias, isDiagnostico);
                return Ok(new DefaultPaginatedResponse(coberturas, new Response(1)));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        [HttpPut]
        [Route("api/CoberturaCorte/{id:Guid}")]
        public async Task<IActionResult> CreateCoberturaCorte([FromRoute][Required] Guid id, [FromBody][Required] CreateCoberturaCorteDto dto)
        {
            try
            {
                // Must precede the service call so the service sees the user on the DTO.
                dto.SetUser(LoggedInUserId());
                var response = await _service.CreateCoberturaCorte(id, dto);
                return Ok(new DefaultResponse(response, new Response(1, "O registro foi salvo com sucesso!")));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }
    }
}
