/*
 * Provides list, create, update, delete and lookup endpoints for production system records, each a
 * thin pass-through to IPisciSistemaProdService. Only creation uses the property id from the base
 * controller; the list call takes no arguments and the others address a record by Guid. Create and
 * update set the logged-in user on the DTO before calling the service, and delete passes it
 * alongside the id. Every action catches any exception and returns 400 with just the message, so a
 * caller cannot tell a missing record from a failed validation by status code.
 */
using SolvoRa.Application.Dtos.PisciSistemaProd;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.WebAPI.Responses;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using System.ComponentModel.DataAnnotations;

namespace SolvoRa.WebAPI.Controllers
{
    [ApiController]
    [SwaggerTag("Operações de Pisci Sistema Prod")]
    public class PisciSistemaProdController : ApiBaseController
    {
        private readonly IPisciSistemaProdService _service;

        public PisciSistemaProdController(IPisciSistemaProdService service)
        {
            _service = service;
        }

        [HttpGet]
        [Route("api/PisciSistemaProd")]
        public async Task<IActionResult> GetAllPisciSistemaProd()
        {
            try
            {
                var pisciSistemaProd = await _service.GetAllPisciSistemaProd();

                return Ok(new DefaultPaginatedResponse(pisciSistemaProd, new Response("OK!")));
            }
            catch (Exception ex)
            { 
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        [HttpPost]
        [Route("api/PisciSistemaProd")]
        public async Task<IActionResult> CreatePisciSistemaProd([FromBody, Required] CreatePisciSistemaProdDto dto)
        {
            try
            {
                dto.SetUser(LoggedInUserId());
                var pisciSistemaProd = await _service.CreatePisciSistemaProd(GetIdPropriedade(), dto);
                
                return Ok(new DefaultResponse(pisciSistemaProd,new Response("O registro foi salvo com sucesso!")));
            }
            catch (Exception ex)
            { 
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        [HttpDelete]
        [Route("api/PisciSistemaProd/{id:Guid}")]
        public async Task<IActionResult> DeletePisciSistemaProd([FromRoute, Required] Guid id)
        {
            try
            {
                await _service.DeletePisciSistemaProd(id, LoggedInUserId());
                
                return Ok(new DefaultResponse(null,new Response("O registro foi excluído com sucesso!")));
            }
            catch (Exception ex)
            { 
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        [HttpPut]
        [Route("api/PisciSistemaProd/{id:Guid}")]
        public async Task<IActionResult> UpdatePisciSistemaProd([FromRoute, Required] Guid id, [FromBody, Required] UpdatePisciSistemaProdDto dto)
        {
            try
            {
                // The PUT, DELETE and GET-by-id actions share one route template, and the HTTP
                // verb picks the action; the user is set first so the service receives it inside
                // the DTO.
                dto.SetUser(LoggedInUserId());
                var pisciSistemaProd = await _service.UpdatePisciSistemaProd(id, dto);

                return Ok(new DefaultResponse(pisciSistemaProd, new Response("O registro foi salvo com sucesso!")));
            }
            catch (Exception ex)
            { 
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        [HttpGet]
        [Route("api/PisciSistemaProd/{id:Guid}")]
        public async Task<IActionResult> GetById(Guid id)
        {
            try
            {
                // The single record is wrapped in DefaultPaginatedResponse, the same envelope as
                // the list endpoint, and not in the DefaultResponse used by create and update.
                var pisciSistemaProd = await _service.GetById(id);

                return Ok(new DefaultPaginatedResponse(pisciSistemaProd, new Response("OK!")));
            }
            catch (Exception ex)
            { 
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }
    }
}
