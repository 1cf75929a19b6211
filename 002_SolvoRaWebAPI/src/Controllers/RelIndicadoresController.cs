/*
 * Exposes one POST endpoint that builds an indicator report for the caller's property from a
 * filter in the request body, handing all of the work to IPropriedadeService.
 */
using SolvoRa.Application.Dtos.Indicador;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.WebAPI.Responses;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;

namespace SolvoRa.WebAPI.Controllers
{
    [ApiController]
    [SwaggerTag("Relatórios de Indicadores")]
    public class RelIndicadoresController(IPropriedadeService service) : ApiBaseController
    {
        private readonly IPropriedadeService _service = service;

        [HttpPost, Route("api/RelIndicadores")]
        public async Task<IActionResult> GetRelatorioIndicadores([FromBody][Required] RelIndicadoresParam filtro)
        {
            try
            {
                // GetIdPropriedade is inherited from ApiBaseController, so the report is scoped to
                // the caller's property id plus the posted filter.
                var response = await _service.GetRelatorioIndicadores(GetIdPropriedade(), filtro);

                // The service result is returned as it is, not wrapped in DefaultResponse as the
                // other actions here are.
                return Ok(response);
            }
            catch (Exception ex)
            {
                // Any exception, including one from the service, becomes a 400 carrying only the
                // exception message.
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }
    }
}
