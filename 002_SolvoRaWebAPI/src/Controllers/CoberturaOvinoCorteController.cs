/*
 * Offers the sheep counterpart of the cattle covering listing. Its one GET passes the current
 * property, breeding season id, category filter and diagnosis flag to ICoberturaOvinoCorteService,
 * wraps the result in a paginated success envelope, and returns 400 with the exception message on
 * any failure.
 */
using System.ComponentModel.DataAnnotations;

using SolvoRa.Application.Dtos.CoberturaCorte;
using SolvoRa.Application.Dtos.CoberturaOvinoCorte;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.WebAPI.Responses;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;

namespace SolvoRa.WebAPI.Controllers
{
    [ApiController]
    [SwaggerTag("Operações de Cobertura Ovino Corte")]
    public class CoberturaOvinoCorteController : ApiBaseController
    {
        private readonly ICoberturaOvinoCorteService _service;

        public CoberturaOvinoCorteController(ICoberturaOvinoCorteService service) => _service = service;

        [HttpGet]
        [Route("api/CoberturaOvinoCorte/CoberturasPorEstacaoMonta/{estacaoMontaRowId}/{isDiagnostico}")]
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
    }
}
