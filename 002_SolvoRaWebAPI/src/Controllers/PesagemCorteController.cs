/*
 * Serves weighing records under api/PesagemCorte. One GET returns the dates that have entries for
 * the current property, and another returns the entries for a single date. PUT and DELETE change
 * or remove one entry by its Guid. A date taken from the first GET can be passed to the second as
 * its route segment. Every action forwards to the injected service and turns any exception into a
 * 400 carrying only the exception message.
 */
using Swashbuckle.AspNetCore.Annotations;
using Microsoft.AspNetCore.Mvc;
using SolvoRa.Application.Requests.ProdutivoBovinoCorte;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.WebAPI.Responses;
using System.ComponentModel.DataAnnotations;
namespace SolvoRa.WebAPI.Controllers
{
    [ApiController]
    [SwaggerTag("Operações de Pesagem Corte")]
    public class PesagemCorteController : ApiBaseController
    {
        private readonly IPesagemCorteService _service;

        public PesagemCorteController(IPesagemCorteService service)
        {
            _service = service;
        }

        [HttpGet]
        [Route("api/PesagemCorte/getPesagemLancDates")]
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
        [Route("api/PesagemCorte/PorDatPesagem/{datPesagem}")]
        public async Task<IActionResult> GetPesagemCortePorDatPesagem([FromRoute][Required] DateTime datPesagem)
        {
            try
            {

                var data = await _service.GetPesagemCortePorDatPesagem(GetIdPropriedade(), datPesagem);
                var response = new Response(1, "OK!");
                return Ok(new DefaultPaginatedResponse(data, response));

            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        [HttpPut]
        [Route("api/PesagemCorte/{id:Guid}")]
        public async Task<IActionResult> UpdatePesagemCortePorDatPesagem([FromRoute][Required] Guid id, [FromBody][Required] CortePesagemRequestDto dto)
        {
            try
            {
                dto.SetUser(LoggedInUserId());
                var data = await _service.UpdatePesagemCortePorDatPesagem(id, dto);
                var response = new Response(1, "O registro foi salvo com sucesso!");
                return Ok(new DefaultResponse(data, response));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        [HttpDelete]
        [Route("api/PesagemCorte/{id:Guid}")]
        public async Task<IActionResult> DeletePesagemCortePorDatPesagem([FromRoute][Required] Guid id)
        {
            try
            {
                // The record id and the caller's id both go to the service; the result of the
                // awaited call is not used, so the envelope carries null data.
                await _service.DeletePesagemCortePorDatPesagem(id, LoggedInUserId());
                var response = new Response(1, "O registro foi excluído com sucesso!");
                return Ok(new DefaultResponse(null, response));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

    }

}
