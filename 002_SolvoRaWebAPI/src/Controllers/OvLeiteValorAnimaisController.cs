/*
 * Exposes list, create, delete and update endpoints under api/OvLeiteValorAnimais. Each endpoint
 * forwards the request to the injected service and wraps the result in a response envelope. List
 * and create are scoped to the property id returned by the inherited GetIdPropriedade, while
 * update and delete address a record only by its route Guid. Create and update write the logged-in
 * user id into the DTO before the service call, and delete passes that id next to the record id.
 * Any exception from the service is caught and returned as a 400 holding only its message.
 */
using Swashbuckle.AspNetCore.Annotations;
using Microsoft.AspNetCore.Mvc;
using SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite;
using SolvoRa.WebAPI.Responses;
using SolvoRa.Application.Interfaces.Services;
using System.ComponentModel.DataAnnotations;

namespace SolvoRa.WebAPI.Controllers
{
    [ApiController]
    [SwaggerTag("Operações de Ovinocaprinocultura Valor Animais")]
    public class OvLeiteValorAnimaisController : ApiBaseController
    {
        /// <summary>
        /// Injected service that every action delegates its work to; the controller keeps no other
        /// state of its own.
        /// </summary>
        private readonly IOvLeiteValoresAnimaisService _service;

        public OvLeiteValorAnimaisController(IOvLeiteValoresAnimaisService service)
        {
            _service = service;
        }

        [HttpGet]
        [Route("api/OvLeiteValorAnimais")]
        public async Task<IActionResult> GetAllOvLeiteValoresAnimais()
        {
            try
            {

                // The route carries no property parameter, so the list is filtered only through
                // the property id that GetIdPropriedade returns for the current request.
                var data = await _service.GetAllOvLeiteValoresAnimais(GetIdPropriedade());
                var response = new Response(1, "OK!");
                return Ok(new DefaultPaginatedResponse(data, response));

            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        [HttpPost]
        [Route("api/OvLeiteValorAnimais")]
        public async Task<IActionResult> CreateOvLeiteValoresAnimais([FromBody][Required] CreateOvLeiteValoresAnimaisDto dto)
        {
            try
            {
                // SetUser runs before the service call so the DTO handed to the service already
                // holds the caller's id, while the property id travels as a separate argument.
                dto.SetUser(LoggedInUserId());
                var data = await _service.CreateOvLeiteValoresAnimais(GetIdPropriedade(),dto);
                var response = new Response(1, "O registro foi salvo com sucesso!");
                return Ok(new DefaultResponse(data, response));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        [HttpDelete]
        [Route("api/OvLeiteValorAnimais/{id:Guid}")]
        public async Task<IActionResult> DeleteOvLeiteValorAnimais([FromRoute][Required] Guid id)
        {
            try
            {
                await _service.DeleteOvLeiteValoresAnimais(id, LoggedInUserId());
                var response = new Response(1, "O registro foi excluído com sucesso!");
                return Ok(new DefaultResponse(null, response));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        [HttpPut]
        [Route("api/OvLeiteValorAnimais/{id:Guid}")]
        public async Task<IActionResult> UpdateOvLeiteValoresAnimais([FromRoute][Required] Guid id, [FromBody][Required] UpdateOvLeiteValoresAnimaisDto dto)
        {
            try
            {
                dto.SetUser(LoggedInUserId());
                // No property id is passed here, so the update rests on the route Guid and on the
                // DTO contents alone.
                var data = await _service.UpdateOvLeiteValoresAnimais(id, dto);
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
