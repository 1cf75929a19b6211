/*
 * Manages records under api/PisciEspecie. The list and create are scoped to the property from
 * GetIdPropriedade, while update and delete are addressed by route Guid. Create and update put the
 * logged-in user id on the DTO before calling the injected service, and delete passes that id as
 * an argument. Every failure becomes a 400 carrying the exception message.
 */
using Swashbuckle.AspNetCore.Annotations;
using Microsoft.AspNetCore.Mvc;
using SolvoRa.Application.Dtos.PisciEspecie;
using SolvoRa.Application.Dtos.Pisicultura;
using SolvoRa.WebAPI.Responses;
using SolvoRa.Application.Interfaces.Services;
using System.ComponentModel.DataAnnotations;

namespace SolvoRa.WebAPI.Controllers
{
    [ApiController]
    [SwaggerTag("Operações de Pisci Especie")]
    public class PisciEspecieController : ApiBaseController
    {
        private readonly IPisciEspecieService _service;

        public PisciEspecieController(IPisciEspecieService service)
        {
            _service = service;
        }

        [HttpGet]
        [Route("api/PisciEspecie")]
        public async Task<IActionResult> GetAllPisciEspecie()
        {

            try
            {

                var data = await _service.GetAllPisciEspecie(GetIdPropriedade());
                var response = new Response(1, "OK!");
                return Ok(new DefaultPaginatedResponse(data, response));

            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        [HttpPost]
        [Route("api/PisciEspecie")]
        public async Task<IActionResult> CreatePisciEspecie([FromBody][Required] CreatePisciEspecieDto dto)
        {
            try
            {
                dto.SetUser(LoggedInUserId());
                var data = await _service.CreatePisciEspecie(GetIdPropriedade(),dto);
                var response = new Response(1, "O registro foi salvo com sucesso!");
                return Ok(new DefaultResponse(data, response));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        [HttpDelete]
        [Route("api/PisciEspecie/{id:Guid}")]
        public async Task<IActionResult> DeletePisciEspecie([FromRoute][Required] Guid id)
        {
            try
            {
                await _service.DeletePisciEspecie(id, LoggedInUserId());
                var response = new Response(1, "O registro foi excluído com sucesso!");
                return Ok(new DefaultResponse(null, response));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        [HttpPut]
        [Route("api/PisciEspecie/{id:Guid}")]
        public async Task<IActionResult> UpdatePisciEspecie([FromRoute][Required] Guid id, [FromBody][Required] UpdatePisciEspecieDto dto)
        {
            try
            {
                dto.SetUser(LoggedInUserId());
                var data = await _service.UpdatePisciEspecie(id, dto);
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
