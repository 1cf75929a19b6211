/*
 * Handles MovimentacaoTalhao records with one query keyed by codTalhao, plus create, update and
 * delete, each delegated to IMovimentacaoTalhaoService. Only creation uses GetIdPropriedade(). The
 * query reads codTalhao from the query string, and update and delete rely on the route id. Writes
 * attach LoggedInUserId() before or together with the service call, and every exception inside an
 * action turns into a 400 with its message.
 */
using SolvoRa.Application.Dtos.MovimentacaoTalhao;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Application.Requests.Talhao;
using SolvoRa.WebAPI.Responses;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using Swashbuckle.AspNetCore.Annotations;
using System.ComponentModel.DataAnnotations;

namespace SolvoRa.WebAPI.Controllers
{
    [ApiController]
    [SwaggerTag("Operações de Movimentação Talhão")]
    public class MovimentacaoTalhaoController : ApiBaseController
    {
        private readonly IMovimentacaoTalhaoService _service;

        public MovimentacaoTalhaoController(IMovimentacaoTalhaoService service) => _service = service;

        [HttpGet, Route("api/MovimentacaoTalhao/ByTalhao/AgriculturaAnual")]
        public async Task<IActionResult> MovimentacaoTalhaoByTalhaoAgriculturaAnual([FromQuery] Guid codTalhao)
        {
            try
            {
                var i = await _service.MovimentacaoTalhaoByTalhaoAgriculturaAnual(codTalhao);

                return Ok(new DefaultPaginatedResponse(i, new Response(1)));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        [Route("api/MovimentacaoTalhao"), HttpPost]
        public async Task<IActionResult> CreateMovimentacaoTalhao([FromBody, Required] CreateMovimentacaoTalhaoDto dto)
        {
            try
            {
                dto.SetUser(LoggedInUserId());
                var ret = await _service.CreateMovimentacaoTalhao(GetIdPropriedade(), dto);

                return Ok(new DefaultResponse(ret, new Response(1, "O registro foi salvo com sucesso!")));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        [HttpDelete, Route("api/MovimentacaoTalhao/{id:Guid}")]
        public async Task<IActionResult> DeleteMovimentacaoTalhao([FromRoute, Required] Guid id)
        {
            try
            {
                // Only the id and the user reach the service. On success the response returns null
                // data with the deletion message.
                await _service.DeleteMovimentacaoTalhao(id, LoggedInUserId());

                return Ok(new DefaultResponse(null, new Response(1, "O registro foi excluído com sucesso!")));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        /// <summary>
        /// The body type is UpdateMovimentacaoTalhaoRequest rather than a DTO like the one used for
        /// create, so update payloads follow that request class's shape. SetUser is still called on
        /// it before UpdateMovimentacaoTalhao.
        /// </summary>
        [HttpPut, Route("api/MovimentacaoTalhao/{id:Guid}")]
        public async Task<IActionResult> UpdateMovimentacaoTalhao([FromRoute, Required] Guid id, [FromBody, Required] UpdateMovimentacaoTalhaoRequest dto)
        {
            try
            {
                dto.SetUser(LoggedInUserId());

                var ret = await _service.UpdateMovimentacaoTalhao(id, dto);

                return Ok(new DefaultResponse(ret, new Response(1, "O registro foi salvo com sucesso!")));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

    }
}
