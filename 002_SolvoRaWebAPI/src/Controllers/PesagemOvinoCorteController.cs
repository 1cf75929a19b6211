/*
 * Provides the full set of weighing endpoints under api/PesagemOvinoCorte: a full list, the list
 * of dates that have entries, and the entries for one date. It also creates, updates and deletes
 * single records. Reads and create are scoped by the property id from the inherited
 * GetIdPropriedade. Update and delete reach a record only by its route Guid, and delete also
 * passes the logged-in user id. Create and update write that user id into the DTO before calling
 * the service. Each action catches any exception and returns 400 with the message alone.
 */
using Swashbuckle.AspNetCore.Annotations;
using Microsoft.AspNetCore.Mvc;
using SolvoRa.Application.Dtos.PesagemOvinoCorte;
using SolvoRa.WebAPI.Responses;
using SolvoRa.Application.Interfaces.Services;
using System.ComponentModel.DataAnnotations;

namespace SolvoRa.WebAPI.Controllers
{
    [ApiController]
    [SwaggerTag("Operações de Manejo Ovino Corte")]
    public class PesagemOvinoCorteController : ApiBaseController
    {
        private readonly IPesagemOvinoCorteService _service;

        public PesagemOvinoCorteController(IPesagemOvinoCorteService service)
        {
            _service = service;

        }

        [HttpGet]
        [Route("api/PesagemOvinoCorte")]
        public async Task<IActionResult> GetAllPesagemOvinoCorte()
        {

            try
            {

                // The three list actions in this controller use DefaultPaginatedResponse, whereas
                // create and update wrap their single result in DefaultResponse.
                var data = await _service.GetAllPesagemOvinoCorte( GetIdPropriedade());
                var response = new Response(1, "OK!");
                return Ok(new DefaultPaginatedResponse(data, response));

            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        [HttpGet]
        [Route("api/PesagemOvinoCorte/getPesagemLancDates")]
        public async Task<IActionResult> GetPesagemLancDates()
        {
            try
            {

                var data = await _service.GetPesagemLancDates(GetIdPropriedade());
                var response = new Response(1, "OK!");
                return Ok(new DefaultPaginatedResponse(data, response));

            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        [HttpGet]
        [Route("api/PesagemOvinoCorte/PorDatPesagem/{datPesagem}")]
        public async Task<IActionResult> PesagemOvinoCortePorDatPesagem([FromRoute][Required] DateTime datPesagem)
        {
            try
            {
                var data = await _service.PesagemOvinoCortePorDatPesagem(GetIdPropriedade(), datPesagem);
                var response = new Response(1, "OK!");
                return Ok(new DefaultPaginatedResponse(data, response));

            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        [HttpPost]
        [Route("api/PesagemOvinoCorte")]
        public async Task<IActionResult> CreatePesagemOvinoCorte([FromBody][Required] CreatePesagemOvinoCorteDto dto)
        {
            try
            {
                // The user id is set first, so the service gets the property id as an argument and
                // the caller's id inside the DTO.
                dto.SetUser(LoggedInUserId());
                var data = await _service.CreatePesagemOvinoCorte(GetIdPropriedade(), dto);
                var response = new Response(1, "O registro foi salvo com sucesso!");
                return Ok(new DefaultResponse(data, response));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        [HttpDelete]
        [Route("api/PesagemOvinoCorte/{id:Guid}")]
        public async Task<IActionResult> DeletePesagemOvinoCorte([FromRoute][Required] Guid id)
        {
            try
            {
                // A record that cannot be deleted shows up as a 400 only if the service throws;
                // otherwise the success message is returned with null data.
                await _service.DeletePesagemOvinoCorte(id, LoggedInUserId());
                var response = new Response(1, "O registro foi excluído com sucesso!");
                return Ok(new DefaultResponse(null, response));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        [HttpPut]
        [Route("api/PesagemOvinoCorte/{id:Guid}")]
        public async Task<IActionResult> UpdatePesagemOvinoCorte([FromRoute][Required] Guid id, [FromBody][Required] UpdatePesagemOvinoCorteDto dto)
        {
            try
            {
                dto.SetUser(LoggedInUserId());
                // The update is addressed by the route Guid with the user already stamped on the
                // DTO; the property id is not sent.
                var data = await _service.UpdatePesagemOvinoCorte(id, dto);
                var response = new Response(1, "O registro foi salvo com sucesso!");
                return Ok(new DefaultResponse(data, response));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

    }

}
