/*
 * Serves the same four operations as the EstacaoMontaCorte controller for a second record type,
 * sending list, create, delete and update requests to IEstacaoMontaOvinoCorteService.
 * GetIdPropriedade() scopes listing and creation, LoggedInUserId() is stamped onto create and
 * update DTOs before the service call and passed directly on delete, and the route id selects the
 * record for delete and update. Any exception thrown in an action, whether from the service or the
 * base-class helpers, is answered with a 400 whose result is the exception message; successes
 * return 200 with Response code 1.
 */
using SolvoRa.Application.Dtos.EstacaoMontaOvinoCorte;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Application.Requests;
using SolvoRa.WebAPI.Responses;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using System.ComponentModel.DataAnnotations;

namespace SolvoRa.WebAPI.Controllers
{
    /// <summary>
    /// Controller to manage Ov_estacao_monta_ovino_corte
    /// </summary>
    /// <response code="401">Not Authenticated</response>
    /// <response code="403">Forbidden</response>
    [ApiController]
    [SwaggerTag("Operações de Estacao Monta Ovino Corte")]
    public class EstacaoMontaOvinoCorteController(
        IEstacaoMontaOvinoCorteService service) : ApiBaseController
    {
        /// <summary>
        /// Sole dependency; all data access goes through this service.
        /// </summary>
        private readonly IEstacaoMontaOvinoCorteService _service = service;

        /// <summary>
        /// Retorna uma lista de  Ov_estacao_monta_ovino_corte
        /// </summary> 
        /// <returns> Lista com os Ov_estacao_monta_ovino_corte </returns>            
        [HttpGet("api/EstacaoMontaOvinoCorte")]
        public async Task<IActionResult> GetAllEstacaoMontaOvinoCorte()
        {
            try
            {
                // Scoped only by GetIdPropriedade(); there is no query parameter for filtering or
                // choosing another scope.
                var results = await _service.GetAllEstacaoMontaOvinoCorte(GetIdPropriedade());

                // Paginated envelope, matching the EstacaoMontaCorte list response.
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
        /// Cria um  Ov_estacao_monta_ovino_corte
        /// </summary>
        /// <param name="dto">Objeto que deseja criar</param>
        /// <returns>Dados da  Ov_estacao_monta_ovino_corte criado</returns>
        [HttpPost("api/EstacaoMontaOvinoCorte")]
        public async Task<IActionResult> CreateEstacaoMontaOvinoCorte(
            [FromBody][Required] CreateEstacaoMontaOvinoCorteDto dto)
        {
            try
            {
                // Stamping must precede the service call so the new record is created with the
                // caller's id on the DTO.
                dto.SetUser(LoggedInUserId());

                // Both the GetIdPropriedade() value and the stamped DTO are required by the
                // service for creation.
                var result = await _service.CreateEstacaoMontaOvinoCorte(GetIdPropriedade(), dto);

                return Ok(
                    new DefaultResponse(
                        result: result,
                        response: new Response(1, "O registro foi salvo com sucesso!")));
            }
            catch (Exception ex)
            {
                // A null body never reaches here because ApiController answers a missing
                // [Required] body with an automatic 400.
                return BadRequest(
                    new DefaultResponse(
                        result: ex.Message));
            }
        }

        /// <summary>
        /// Deleta um  Ov_estacao_monta_ovino_corte
        /// </summary>
        /// <param name="id">Id do Estacao Monta Ovino Corte a ser deletado</param>
        /// <returns>Response</returns>
        [HttpDelete("api/EstacaoMontaOvinoCorte/{id:Guid}")]
        public async Task<IActionResult> DeleteEstacaoMontaOvinoCorte(
            [FromRoute][Required] Guid id)
        {
            try
            {
                // Delete has no DTO, so the caller's id is passed as its own argument alongside
                // the route id.
                await _service.DeleteEstacaoMontaOvinoCorte(id, LoggedInUserId());

                // The success body carries a null result since the service call returns no value.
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
        [HttpPut("api/EstacaoMontaOvinoCorte/{id:Guid}")]
        public async Task<IActionResult> UpdateEstacaoMontaOvinoCorte(
            [FromRoute][Required] Guid id,
            [FromBody][Required] UpdateEstacaoMontaOvinoCorteDto dto)
        {
            try
            {
                // Same ordering rule as create: set the user before handing the DTO over.
                dto.SetUser(LoggedInUserId());

                // Only the route id and DTO are passed; update receives no GetIdPropriedade()
                // value, unlike create.
                var result = await _service.UpdateEstacaoMontaOvinoCorte(id, dto);

                return Ok(
                    new DefaultResponse(
                        result: result,
                        response: new Response(1, "O registro foi salvo com sucesso!")));
            }
            catch (Exception ex)
            {
                // Errors from update, including a failed lookup of the logged-in user, produce a
                // 400 with only the message.
                return BadRequest(
                    new DefaultResponse(
                        result: ex.Message));
            }
        }
    }
}
