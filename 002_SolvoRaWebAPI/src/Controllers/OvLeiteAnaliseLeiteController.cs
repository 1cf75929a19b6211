/*
 * Exposes endpoints for OvLeiteAnaliseLeite records backed by IOvLeiteAnaliseLeiteService. There
 * are two reads, Individual and Tanque, each scoped by the GetIdPropriedade() value from
 * ApiBaseController, plus create, update and delete. Create and update stamp the DTO with
 * LoggedInUserId() via SetUser before calling the service, while delete passes the user id
 * directly. Each action maps any exception to a 400 response that holds only the exception
 * message.
 */
using System.ComponentModel.DataAnnotations;
using SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.WebAPI.Responses;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;

namespace SolvoRa.WebAPI.Controllers
{
    [ApiController]
    [SwaggerTag("Operações de Ovinocaprinocultura de Leite Analise Leite")]
    public class OvLeiteAnaliseLeiteController : ApiBaseController
    {
        private readonly IOvLeiteAnaliseLeiteService _service;

        public OvLeiteAnaliseLeiteController(
            IOvLeiteAnaliseLeiteService service)
        {
            _service = service;
        }

        [HttpGet]
        [Route("api/OvLeiteAnaliseLeite/Individual")]
        public async Task<IActionResult> GetIndividual()
        {
            try
            {
                // The parameter name idPropriedade must match the service signature exactly, or the
                // named argument will not compile.
                var response = await _service.GetIndividual(idPropriedade: GetIdPropriedade());

                return Ok(new DefaultPaginatedResponse(do_object: response));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(message: ex.Message));
            }
        }

        [HttpGet]
        [Route("api/OvLeiteAnaliseLeite/Tanque")]
        public async Task<IActionResult> GetTanque()
        {
            try
            {
                var response = await _service.GetTanque(idPropriedade: GetIdPropriedade());

                return Ok(new DefaultPaginatedResponse(do_object: response));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(message: ex.Message));
            }
        }

        [HttpPost]
        [Route("api/OvLeiteAnaliseLeite")]
        public async Task<IActionResult> CreateOvLeiteAnaliseLeite([FromBody, Required] CreateOvLeiteAnaliseLeitePostDto dto)
        {
            try
            {
                dto.SetUser(userId: LoggedInUserId());

                // Create receives the property id alongside the DTO, but update below gets only
                // the route id and the DTO.
                var response = await _service.CreateOvLeiteAnaliseLeite(GetIdPropriedade(), dto);

                return Ok(new DefaultResponse(do_object: response, response: new Response { Message = "O registro foi salvo com sucesso!" }));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(message: ex.Message));
            }
        }

        [HttpDelete]
        [Route("api/OvLeiteAnaliseLeite/{id:Guid}")]
        public async Task<IActionResult> DeleteOvLeiteAnaliseLeite([FromRoute, Required] Guid id)
        {
            try
            {
                await _service.DeleteOvLeiteAnaliseLeite(id, LoggedInUserId());

                return Ok(new DefaultResponse(response: new Response { Message = "O registro foi excluído com sucesso!" }));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(message: ex.Message));
            }
        }

        [HttpPut]
        [Route("api/OvLeiteAnaliseLeite/{id:Guid}")]
        public async Task<IActionResult> UpdateOvLeiteAnaliseLeite([FromRoute, Required] Guid id, [FromBody, Required] UpdateOvLeiteAnaliseLeiteDto dto)
        {
            try
            {
                // The user id is set on the DTO before the awaited call, so it is already present
                // when the service receives it.
                dto.SetUser(userId: LoggedInUserId());

                var response = await _service.UpdateOvLeiteAnaliseLeite(id, dto);

                return Ok(new DefaultResponse(do_object: response, response: new Response { Message = "O registro foi salvo com sucesso!" }));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(message: ex.Message));
            }
        }
    }
}
