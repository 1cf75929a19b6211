/*
 * Provides list, create, update and delete endpoints for MotivoMovimentacaoCorte records through
 * IMotivoMovimentacaoCorteService. Listing and creation are scoped by GetIdPropriedade(), while
 * update and delete work from the route Guid alone. Every write carries LoggedInUserId(), either
 * set on the DTO or passed directly. Any exception becomes a 400 with its message in
 * DefaultResponse.
 */
using SolvoRa.Application.Dtos.MotivoMovimentacaoCorte;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.WebAPI.Responses;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using Swashbuckle.AspNetCore.Annotations;
using System.ComponentModel.DataAnnotations;

namespace SolvoRa.WebAPI.Controllers
{
    [ApiController]
    [SwaggerTag("Operações de Motivo Movimentação Corte")]
    public class MotivoMovimentacaoCorteController : ApiBaseController
    {
        private readonly IMotivoMovimentacaoCorteService _service;

        public MotivoMovimentacaoCorteController(IMotivoMovimentacaoCorteService service) => _service = service;

        [HttpGet, Route("api/MotivoMovimentacaoCorte")]
        public async Task<IActionResult> GetAllMotivoMovimentacaoCorte()
        {
            try
            {
                var i = await _service.GetAllMotivoMovimentacaoCorte(GetIdPropriedade());

                // The list goes out in DefaultPaginatedResponse, matching the other
                // property-scoped list endpoints.
                return Ok(new DefaultPaginatedResponse(i, new Response(1)));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        [Route("api/MotivoMovimentacaoCorte"), HttpPost]
        public async Task<IActionResult> CreateMotivoMovimentacaoCorte([FromBody, Required] CreateMotivoMovimentacaoCorteDto dto)
        {
            try
            {
                // The user is set on the DTO before the service call so the DTO already carries it
                // when CreateMotivoMovimentacaoCorte reads it.
                dto.SetUser(LoggedInUserId());
                var ret = await _service.CreateMotivoMovimentacaoCorte(GetIdPropriedade(), dto);

                return Ok(new DefaultResponse(ret, new Response(1, "O registro foi salvo com sucesso!")));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        [HttpDelete, Route("api/MotivoMovimentacaoCorte/{id:Guid}")]
        public async Task<IActionResult> DeleteMotivoMovimentacaoCorte([FromRoute, Required] Guid id)
        {
            try
            {
                await _service.DeleteMotivoMovimentacaoCorte(id, LoggedInUserId());

                // The delete call's result is not kept. The envelope's data is null, and only the
                // message reports success.
                return Ok(new DefaultResponse(null, new Response(1, "O registro foi excluído com sucesso!")));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        /// <summary>
        /// The [Required] body is checked before this method runs. A missing body gets the
        /// automatic 400 from [ApiController], not the DefaultResponse shape built in the catch.
        /// </summary>
        [HttpPut, Route("api/MotivoMovimentacaoCorte/{id:Guid}")]
        public async Task<IActionResult> UpdateMotivoMovimentacaoCorte([FromRoute, Required] Guid id, [FromBody, Required] UpdateMotivoMovimentacaoCorteDto dto)
        {
            try
            {
                dto.SetUser(LoggedInUserId());

                var ret = await _service.UpdateMotivoMovimentacaoCorte(id, dto);

                return Ok(new DefaultResponse(ret, new Response(1, "O registro foi salvo com sucesso!")));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

    }
}
