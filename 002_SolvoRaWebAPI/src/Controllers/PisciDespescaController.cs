/*
 * Handles records under api/PisciDespesca: a full list, and a second list from
 * getDespescasLotesFinalizado, both for the current property. It also creates, updates and deletes
 * single records. The property id from the inherited GetIdPropriedade scopes both lists and
 * create, while update and delete identify a record by its route Guid alone. Create and update set
 * the logged-in user on the DTO first, and delete sends that id as a second argument. Each action
 * answers 400 with the exception message if the service throws.
 */
using Swashbuckle.AspNetCore.Annotations;
using Microsoft.AspNetCore.Mvc;
using SolvoRa.Application.Dtos.PisciDespesca;
using SolvoRa.WebAPI.Responses;
using SolvoRa.Application.Interfaces.Services;
using System.ComponentModel.DataAnnotations;

namespace SolvoRa.WebAPI.Controllers
{
    [ApiController]
    [SwaggerTag("Operações de Pisci Despesca")]
    public class PisciDespescaController : ApiBaseController
    {
        private readonly IPisciDespescaService _service;

        public PisciDespescaController(IPisciDespescaService service)
        {
            _service = service;
        }

        [HttpGet]
        [Route("api/PisciDespesca")]
        public async Task<IActionResult> GetAllPisciDespesca()
        {

            try
            {

                var data = await _service.GetAllPisciDespesca(GetIdPropriedade());
                var response = new Response(1, "OK!");
                return Ok(new DefaultPaginatedResponse(data, response));

            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        [HttpGet]
        [Route("api/PisciDespesca/getDespescasLotesFinalizado")]
        public async Task<IActionResult> GetDespescasLotesFinalizado()
        {

            try
            {

                // This action has the same shape as the full list but calls a separate service
                // method; whatever separates the two results happens in the service, as the
                // controller adds no filtering.
                var data = await _service.GetDespescasLotesFinalizado(GetIdPropriedade());
                var response = new Response(1, "OK!");
                return Ok(new DefaultPaginatedResponse(data, response));

            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        [HttpPost]
        [Route("api/PisciDespesca")]
        public async Task<IActionResult> CreatePisciDespesca([FromBody][Required] CreatePisciDespescaDto dto)
        {
            try
            {
                dto.SetUser(LoggedInUserId());
                // The property id goes as an argument and the caller's id inside the DTO, so
                // SetUser must stay above this call.
                var data = await _service.CreatePisciDespesca(GetIdPropriedade(),dto);
                var response = new Response(1, "O registro foi salvo com sucesso!");
                return Ok(new DefaultResponse(data, response));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        [HttpDelete]
        [Route("api/PisciDespesca/{id:Guid}")]
        public async Task<IActionResult> DeletePisciDespesca([FromRoute][Required] Guid id)
        {
            try
            {
                await _service.DeletePisciDespesca(id, LoggedInUserId());
                var response = new Response(1, "O registro foi excluído com sucesso!");
                // The awaited delete yields no value here, so null data is sent and only the
                // message tells the client the record was removed.
                return Ok(new DefaultResponse(null, response));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        [HttpPut]
        [Route("api/PisciDespesca/{id:Guid}")]
        public async Task<IActionResult> UpdatePisciDespesca([FromRoute][Required] Guid id, [FromBody][Required] UpdatePisciDespescaDto dto)
        {
            try
            {
                dto.SetUser(LoggedInUserId());
                var data = await _service.UpdatePisciDespesca(id, dto);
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
