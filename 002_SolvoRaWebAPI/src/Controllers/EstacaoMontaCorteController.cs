/*
 * Serves list, create, delete and update endpoints for one record type, each passed to
 * IEstacaoMontaCorteService. Listing and creation are scoped by the value of GetIdPropriedade()
 * from ApiBaseController, create and update stamp the DTO with LoggedInUserId() before calling the
 * service, and delete hands that user id over directly with the record id. Every call, including
 * the base-class helpers, sits inside a try block, so any exception becomes a 400 carrying only
 * the message, while success returns 200 with Response code 1 and a status text.
 */
using SolvoRa.Application.Dtos.EstacaoMontaCorte;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Application.Requests;
using SolvoRa.WebAPI.Responses;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using System.ComponentModel.DataAnnotations;

namespace SolvoRa.WebAPI.Controllers
{
    /// <summary>
    /// Controller to manage Ov_estacao_monta_corte
    /// </summary>
    /// <response code="401">Not Authenticated</response>
    /// <response code="403">Forbidden</response>
    [ApiController]
    [SwaggerTag("Operações de Estacao Monta Corte")]
    public class EstacaoMontaCorteController(
        IEstacaoMontaCorteService service) : ApiBaseController
    {
        /// <summary>
        /// Sole dependency; no other state is kept by the controller.
        /// </summary>
        private readonly IEstacaoMontaCorteService _service = service;

        /// <summary>
        /// Retorna uma lista de  Ov_estacao_monta_corte
        /// </summary> 
        /// <returns> Lista com os Ov_estacao_monta_corte </returns>            
        [HttpGet("api/EstacaoMontaCorte")]
        public async Task<IActionResult> GetAllEstacaoMontaCorte()
        {
            try
            {
                // The list is scoped only by GetIdPropriedade(); the endpoint takes no query
                // parameter that could select a different scope.
                var results = await _service.GetAllEstacaoMontaCorte(GetIdPropriedade());

                // Example: a successful GET returns 200 with the records inside
                // DefaultPaginatedResponse and Response(1, "OK!").
                return Ok(
                    new DefaultPaginatedResponse(
                        results: results,
                        response: new Response(1, "OK!")));
            }
            catch (Exception ex)
            {
                return BadRequest(
                    new DefaultResponse(
                        result: ex.Message));
            }
        }

        /// <summary>
        /// Cria um  Ov_estacao_monta_corte
        /// </summary>
        /// <param name="dto">Objeto que deseja criar</param>
        /// <returns>Dados da  Ov_estacao_monta_corte criado</returns>
        [HttpPost("api/EstacaoMontaCorte")]
        public async Task<IActionResult> CreateEstacaoMontaCorte(
            [FromBody][Required] CreateEstacaoMontaCorteDto dto)
        {
            try
            {
                // Must run before the service call so the DTO reaches the service already carrying
                // the caller's id.
                dto.SetUser(LoggedInUserId());

                // Creation receives both the GetIdPropriedade() value and the stamped DTO.
                var result = await _service.CreateEstacaoMontaCorte(GetIdPropriedade(), dto);

                return Ok(
                    new DefaultResponse(
                        result: result,
                        response: new Response(1, "O registro foi salvo com sucesso!")));
            }
            catch (Exception ex)
            {
                // With ApiController, a missing [Required] body is rejected with an automatic 400
                // before the action runs, so this catch only handles failures raised inside the
                // try.
                return BadRequest(
                    new DefaultResponse(
                        result: ex.Message));
            }
        }

        /// <summary>
        /// Deleta um  Ov_estacao_monta_corte
        /// </summary>
        /// <param name="id">Id do Estacao Monta Corte a ser deletado</param>
        /// <returns>Response</returns>
        [HttpDelete("api/EstacaoMontaCorte/{id:Guid}")]
        public async Task<IActionResult> DeleteEstacaoMontaCorte(
            [FromRoute][Required] Guid id)
        {
            try
            {
                // The user id goes to the service as a separate argument because delete has no DTO
                // to stamp.
                await _service.DeleteEstacaoMontaCorte(id, LoggedInUserId());

                // Delete returns nothing, so the success body always has a null result.
                return Ok(
                    new DefaultResponse(
                        result: null,
                        response: new Response(1, "O registro foi excluído com sucesso!")));
            }
            catch (Exception ex)
            {
                return BadRequest(
                    new DefaultResponse(
                        result: ex.Message));
            }
        }

        /// <summary>
        /// Altera um  Objeto
        /// </summary>
        /// <param name="id">Id da estação a ser alterada</param>
        /// <param name="dto">Dados a serem alerados</param>
        /// <returns>Dados da estação alterada</returns>
        [HttpPut("api/EstacaoMontaCorte/{id:Guid}")]
        public async Task<IActionResult> UpdateEstacaoMontaCorte(
            [FromRoute][Required] Guid id,
            [FromBody][Required] UpdateEstacaoMontaCorteDto dto)
        {
            try
            {
                // Same order as in create: the user is set on the DTO before the service sees it.
                dto.SetUser(LoggedInUserId());

                // Unlike create, update passes only the route id and the DTO; no
                // GetIdPropriedade() value is supplied here.
                var result = await _service.UpdateEstacaoMontaCorte(id, dto);

                return Ok(
                    new DefaultResponse(
                        result: result,
                        response: new Response(1, "O registro foi salvo com sucesso!")));
            }
            catch (Exception ex)
            {
                // Any failure during update, including one from LoggedInUserId(), returns 400 with
                // the message.
                return BadRequest(
                    new DefaultResponse(
                        result: ex.Message));
            }
        }
    }
}
