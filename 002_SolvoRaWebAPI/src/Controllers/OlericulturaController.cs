/*
 * Exposes seven HTTP endpoints that forward to the injected IOlericulturaService. Six GET actions
 * return the service result wrapped in DefaultPaginatedResponse, and one POST saves an OleVenda
 * with the caller's LoggedInUserId() from the base controller. None of these reads pass the
 * GetIdPropriedade() value that the other controllers send to their services. Every action catches
 * any exception and turns it into a 400 BadRequest whose DefaultResponse carries only the
 * exception message.
 */
using SolvoRa.Application.Dtos.Olericultura;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.WebAPI.Responses;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;

namespace SolvoRa.WebAPI.Controllers
{
    [ApiController]
    [SwaggerTag("Operações de Olericultura")]
    public class OlericulturaController : ApiBaseController
    {
        /// <summary>
        /// The only dependency; it is set once in the constructor and every action delegates to it.
        /// </summary>
        private readonly IOlericulturaService _service;

        public OlericulturaController(
            IOlericulturaService service)
        {
            _service = service;
        }

        [HttpGet]
        [Route("api/OleTipoHortalica")]
        public async Task<IActionResult> GetOleTipoHortalica()
        {
            // Exceptions thrown inside the awaited service task also land in the catch below, so
            // callers get a 400 with ex.Message instead of an unhandled 500.
            try
            {
                var response = await _service.GetOleTipoHortalica();

                return Ok(new DefaultPaginatedResponse(do_object: response));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(message: ex.Message));
            }
        }

        [HttpGet]
        [Route("api/OleHortalica")]
        public async Task<IActionResult> GetOleHortalica()
        {
            try
            {
                var response = await _service.GetOleHortalica();

                return Ok(new DefaultPaginatedResponse(do_object: response));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(message: ex.Message));
            }
        }

        [HttpGet]
        [Route("api/OleVenda/GetByVisitasColunas")]
        public async Task<IActionResult> OleVendaGetByVisitasColunas([FromQuery] IList<Guid> listVisitaColuna)
        {
            try
            {
                var response = await _service.OleVendaGetByVisitasColunas(listVisitaColuna);

                return Ok(new DefaultPaginatedResponse(do_object: response));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(message: ex.Message));
            }
        }

        [HttpGet]
        [Route("api/OleHorUndMedida")]
        public async Task<IActionResult> GetOleHorUndMedida()
        {
            try
            {
                var response = await _service.GetOleHorUndMedida();

                return Ok(new DefaultPaginatedResponse(do_object: response));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(message: ex.Message));
            }
        }

        [HttpGet]
        [Route("api/OleVenda")]
        public async Task<IActionResult> GetOleVenda()
        {
            try
            {
                var response = await _service.GetOleVenda();

                return Ok(new DefaultPaginatedResponse(do_object: response));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(message: ex.Message));
            }
        }

        [HttpGet]
        [Route("api/OleVndVisCol")]
        public async Task<IActionResult> GetOleVndVisCol()
        {
            try
            {
                var response = await _service.GetOleVndVisCol();

                return Ok(new DefaultPaginatedResponse(do_object: response));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(message: ex.Message));
            }
        }

        [HttpPost]
        [Route("api/OleVenda/Save")]
        public async Task<IActionResult> CreateOleVenda(OleVendaTelaDto dto)
        {
            try
            {
                var response = await _service.CreateOleVenda(dto, LoggedInUserId());

                // A write returns DefaultResponse with both the saved object and a success
                // message, while the reads above use DefaultPaginatedResponse.
                return Ok(new DefaultResponse(do_object: response, response: new Response { Message = "O registro foi salvo com sucesso!" }));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(message: ex.Message));
            }
        }
    }
}
