/*
 * Exposes HTTP endpoints for lot records: listing and creating are scoped to the property id taken
 * from the base controller, while lookup, update and delete address a lot by its Guid. Each action
 * forwards to the injected IPisciLoteService and wraps the result in a response envelope with a
 * fixed message. Any exception the service throws becomes a 400 that carries only the exception's
 * message. Writes stamp the logged-in user id, on the DTO for create and update or as an argument
 * for delete.
 */
using SolvoRa.Application.Dtos.PisciLote;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.WebAPI.Responses;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using System.ComponentModel.DataAnnotations;

namespace SolvoRa.WebAPI.Controllers
{
    [ApiController]
    [SwaggerTag("Operações de Pisci Lote")]
    public class PisciLoteController : ApiBaseController
    {
        private readonly IPisciLoteService _service;

        public PisciLoteController(IPisciLoteService service)
        {
            _service = service;
        }

        [HttpGet]
        [Route("api/PisciLote")]
        public async Task<IActionResult> GetAllPisciLote()
        {
            try
            {
                var pisciLote = await _service.GetAllPisciLote(GetIdPropriedade());

                return Ok(new DefaultPaginatedResponse(pisciLote, new Response("OK!")));
            }
            catch (Exception ex)
            { 
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        /// <summary>
        /// Served under the PisciDespesca prefix rather than PisciLote; the :Guid constraint means
        /// a non-Guid segment never reaches this action, so routing answers that request and the
        /// catch block does not.
        /// </summary>
        [HttpGet]
        [Route("api/PisciDespesca/getInfoLote/{cod_lote:Guid}")]
        public async Task<IActionResult> GetInfoLote([FromRoute, Required] Guid cod_lote)
        {
            try
            {
                var pisciLote = await _service.GetInfoLote(cod_lote);
                
                return Ok(new DefaultPaginatedResponse(pisciLote, new Response("OK!")));
            }
            catch (Exception ex)
            { 
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        [HttpPost]
        [Route("api/PisciLote")]
        public async Task<IActionResult> CreatePisciLote([FromBody, Required] CreatePisciLoteDto dto)
        {
            try
            {
                // The user id must be set before the service call so the DTO carries it into the
                // create; the property id travels separately as the first argument.
                dto.SetUser(LoggedInUserId());
                var pisciLote = await _service.CreatePisciLote(GetIdPropriedade(), dto);
                
                return Ok(new DefaultResponse(pisciLote,new Response("O registro foi salvo com sucesso!")));
            }
            catch (Exception ex)
            { 
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        [HttpDelete]
        [Route("api/PisciLote/{id:Guid}")]
        public async Task<IActionResult> DeletePisciLote([FromRoute, Required] Guid id)
        {
            try
            {
                // Delete has no DTO, so the user id goes to the service as a parameter, and the
                // response envelope carries null as its data.
                await _service.DeletePisciLote(id, LoggedInUserId());
                
                return Ok(new DefaultResponse(null,new Response("O registro foi excluído com sucesso!")));
            }
            catch (Exception ex)
            { 
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        [HttpPut]
        [Route("api/PisciLote/{id:Guid}")]
        public async Task<IActionResult> UpdatePisciLote([FromRoute, Required] Guid id, [FromBody, Required] UpdatePisciLoteDto dto)
        {
            try
            {
                dto.SetUser(LoggedInUserId());
                var pisciLote = await _service.UpdatePisciLote(id, dto);

                return Ok(new DefaultResponse(pisciLote, new Response("O registro foi salvo com sucesso!")));
            }
            catch (Exception ex)
            { 
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }
    }
}
