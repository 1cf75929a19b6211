/*
 * Offers biometry endpoints under api/PisciBiometria: the dates that have entries for the current
 * property, and entries filtered by a query date and an extra x value. It also updates and deletes
 * one record by Guid. Reads are scoped by the inherited GetIdPropriedade, and writes carry the
 * logged-in user id. Any exception becomes a 400 holding only its message.
 */
using SolvoRa.Application.Dtos.Pisicultura;
using SolvoRa.Application.Dtos.PisciBiometria;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.WebAPI.Responses;

using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;

using Swashbuckle.AspNetCore.Annotations;

using System.ComponentModel.DataAnnotations;

namespace SolvoRa.WebAPI.Controllers
{
    [ApiController]
    [SwaggerTag("Operações de Pisci Biometria")]
    public class PisciBiometriaController : ApiBaseController
    {
        private readonly IPisciBiometriaService _service;

        public PisciBiometriaController(IPisciBiometriaService service)
        {
            _service = service;
        }

        [HttpGet]
        [Route("api/PisciBiometria/getBiometriaLancDates")]
        public async Task<IActionResult> GetBiometriaLancDates()
        {
            try
            {

                // This dates list is wrapped in DefaultResponse, not in the
                // DefaultPaginatedResponse that the other list action here uses.
                var data = await _service.GetBiometriaLancDates(GetIdPropriedade());
                var response = new Response(1, "OK!");
                return Ok(new DefaultResponse(data, response));

            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }
        [HttpGet]
        [Route("api/PisciBiometria")]
        public async Task<IActionResult> GetAllPisciBiometria([FromQuery] DateTime date, [FromQuery] string x = "x")
        {
            try
            {
                var data = await _service.GetAllPisciBiometria(GetIdPropriedade(), date, x);
                var response = new Response(1, "OK!");

                return Ok(new DefaultPaginatedResponse(data, response));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        [HttpDelete]
        [Route("api/PisciBiometria/{id:Guid}")]
        public async Task<IActionResult> Delete([FromRoute][Required] Guid id)
        {
            try
            {
                // The record id and the caller id are both handed over; no property id is sent, so
                // the lookup rests on the Guid alone.
                await _service.Delete(id,LoggedInUserId());
                var response = new Response(1, "O registro foi excluído com sucesso!");

                return Ok(new DefaultResponse(null, response));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        [HttpPut]
        [Route("api/PisciBiometria/{id:Guid}")]
        public async Task<IActionResult> UpdatePisciBiometria([FromRoute][Required] Guid id, [FromBody][Required] UpdatePisciBiometriaDto dto)
        {
            try
            {
                // The DTO must carry the caller's id before the service sees it, since the update
                // call itself receives only the route id and the DTO.
                dto.SetUser(LoggedInUserId());
                var data = await _service.UpdatePisciBiometria(id, dto);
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
