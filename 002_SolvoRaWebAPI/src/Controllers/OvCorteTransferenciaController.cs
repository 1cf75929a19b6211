/*
 * Exposes list, create, update, delete and restore endpoints for OvCorteTransferencia records
 * through IOvCorteTransferenciaService. Listing and create scope the service call with the
 * GetIdPropriedade() value from ApiBaseController. Create and update stamp the DTO with
 * LoggedInUserId() through SetUser before the call, while delete and restore pass the user id as a
 * separate argument. The ApenasExcluidos listing and the DesfazerExclusao endpoint work alongside
 * delete. Every action turns any exception into a 400 carrying the exception message.
 */
using SolvoRa.Application.Dtos.OvCorteTransferencia;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.WebAPI.Responses;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using System.ComponentModel.DataAnnotations;

namespace SolvoRa.WebAPI.Controllers
{
    [ApiController]
    [SwaggerTag("Operações de Ovinocaprinocultura Corte Transferencia")]
    public class OvCorteTransferenciaController : ApiBaseController
    {
        private readonly IOvCorteTransferenciaService _service;

        public OvCorteTransferenciaController(
            IOvCorteTransferenciaService service)
        {
            _service = service;
        }

        [HttpGet]
        [Route("api/OvCorteTransferencia")]
        public async Task<IActionResult> GetAllOvCorteTransferencia()
        {
            try
            {
                var response = await _service.GetAllOvCorteTransferencia(GetIdPropriedade());

                return Ok(new DefaultPaginatedResponse(do_object: response));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(message: ex.Message));
            }
        }

        [HttpGet]
        [Route("api/OvCorteTransferencia/ApenasExcluidos/{apenasExcluidos}")]
        public async Task<IActionResult> GetOvCorteTransferenciaApenasExcluidos([FromRoute] bool? apenasExcluidos)
        {
            try
            {
                var response = await _service.GetOvCorteTransferenciaApenasExcluidos(GetIdPropriedade(), apenasExcluidos);

                return Ok(new DefaultPaginatedResponse(do_object: response));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(message: ex.Message));
            }
        }

        [HttpPost]
        [Route("api/OvCorteTransferencia")]
        public async Task<IActionResult> CreateOvCorteTransferencia([FromBody, Required] CreateOvCorteTransferenciaDto dto)
        {
            try
            {
                // SetUser must run before the service call so the DTO already carries the user id
                // when it is handed over.
                dto.SetUser(userId: LoggedInUserId());

                var response = await _service.CreateOvCorteTransferencia(GetIdPropriedade(), dto);

                return Ok(new DefaultResponse(do_object: response, response: new Response { Message = "O registro foi salvo com sucesso!" }));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(message: ex.Message));
            }
        }

        [HttpPost]
        [Route("api/OvCorteTransferencia/DesfazerExclusao")]
        public async Task<IActionResult> OvCorteTransferenciaDesfazerExclusao([FromBody, Required] ICollection<Guid> guids)
        {
            try
            {
                await _service.OvCorteTransferenciaDesfazerExclusao(LoggedInUserId(), guids);

                return Ok(new DefaultResponse(do_object: new Response { Message = "Restaurado com sucesso!" }));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(message: ex.Message));
            }
        }

        [HttpDelete]
        [Route("api/OvCorteTransferencia/{id:Guid}")]
        public async Task<IActionResult> DeleteOvCorteTransferencia([FromRoute, Required] Guid id)
        {
            try
            {
                await _service.DeleteOvCorteTransferencia(id, LoggedInUserId());

                // A delete returns only a message, with no object in the response.
                return Ok(new DefaultResponse(response: new Response { Message = "O registro foi excluído com sucesso!" }));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(message: ex.Message));
            }
        }

        [HttpPut]
        [Route("api/OvCorteTransferencia/{id:Guid}")]
        public async Task<IActionResult> UpdateOvCorteTransferencia([FromRoute, Required] Guid id, [FromBody, Required] UpdateOvCorteTransferenciaDto dto)
        {
            try
            {
                dto.SetUser(userId: LoggedInUserId());

                // The route id and the body DTO go to the service separately; this action does not
                // compare them or pass the property id.
                var response = await _service.UpdateOvCorteTransferencia(id, dto);

                return Ok(new DefaultResponse(do_object: response, response: new Response { Message = "O registro foi salvo com sucesso!" }));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(message: ex.Message));
            }
        }
    }
}
