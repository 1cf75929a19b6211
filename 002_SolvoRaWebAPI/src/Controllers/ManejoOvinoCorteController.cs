/*
 * Exposes HTTP endpoints for ManejoOvinoCorte records. Each action forwards to the injected
 * IManejoOvinoCorteService and wraps the result in the shared response envelopes. The list, date
 * and by-date reads, and creation, are scoped by the property id from GetIdPropriedade(), while
 * update and delete address a single record by its Guid. Writes attach the logged-in user, either
 * on the DTO or as an argument, before the service is called. Any exception raised inside an
 * action is turned into a 400 carrying only its message.
 */
using SolvoRa.Application.Dtos.ManejoOvinoCorte;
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
    [SwaggerTag("Operações de Manejo Ovino Corte")]
    public class ManejoOvinoCorteController : ApiBaseController
    {
        private readonly IManejoOvinoCorteService _service;

        public ManejoOvinoCorteController(IManejoOvinoCorteService service) => _service = service;

        [HttpGet, Route("api/ManejoOvinoCorte")]
        public async Task<IActionResult> GetAllManejoOvinoCorte()
        {
            // Every action follows this pattern. An exception of any type thrown inside the try,
            // whether from the service or from the base-class helpers, becomes BadRequest with
            // ex.Message instead of propagating to the framework.
            try
            {
                var i = await _service.GetAllManejoOvinoCorte(GetIdPropriedade());

                return Ok(new DefaultPaginatedResponse(i, new Response(1)));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        [HttpGet, Route("api/ManejoOvinoCorte/getManejoLancDates")]
        public async Task<IActionResult> GetManejoLancDates()
        {
            try
            {
                var i = await _service.GetManejoLancDates(GetIdPropriedade());

                return Ok(new DefaultPaginatedResponse(i, new Response(1)));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        /// <summary>
        /// Both route segments are required by the template. A value that cannot bind to DateTime
        /// or Guid leaves the model state invalid, and [ApiController] answers that with its own
        /// 400 before this body runs, so the catch below never sees it.
        /// </summary>
        [HttpGet, Route("api/ManejoOvinoCorte/PorDatManejo/{datManejo}/{codTipoManejo}")]
        public async Task<IActionResult> GetManejoOvinoCortePorDatManejo([FromRoute, Required] DateTime datManejo, [FromRoute] Guid? codTipoManejo)
         {
            try
            {
                var i = await _service.GetManejoOvinoCortePorDatManejo(GetIdPropriedade(), datManejo, codTipoManejo);

                return Ok(new DefaultPaginatedResponse(i, new Response(1)));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        [Route("api/ManejoOvinoCorte"), HttpPost]
        public async Task<IActionResult> CreateManejoOvinoCorte([FromBody, Required] CreateManejoOvinoCorteDto dto)
        {
            try
            {
                // SetUser runs before the service call so the DTO already carries the current user
                // when the service reads it.
                dto.SetUser(LoggedInUserId());
                var ret = await _service.CreateManejoOvinoCorte(GetIdPropriedade(), dto);

                return Ok(new DefaultResponse(ret, new Response(1, "O registro foi salvo com sucesso!")));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        [HttpDelete, Route("api/ManejoOvinoCorte/{id:Guid}")]
        public async Task<IActionResult> DeleteManejoOvinoCorte([FromRoute, Required] Guid id)
        {
            try
            {
                // Delete passes only the record id and the user, not the property id. Any scoping
                // to the property is therefore up to the service.
                await _service.DeleteManejoOvinoCorte(id, LoggedInUserId());

                return Ok(new DefaultResponse(null, new Response(1, "O registro foi excluído com sucesso!")));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        [HttpPut, Route("api/ManejoOvinoCorte/{id:Guid}")]
        public async Task<IActionResult> UpdateManejoOvinoCorte([FromRoute, Required] Guid id, [FromBody, Required] UpdateManejoOvinoCorteDto dto)
        {
            try
            {
                dto.SetUser(LoggedInUserId());

                var ret = await _service.UpdateManejoOvinoCorte(id, dto);

                return Ok(new DefaultResponse(ret, new Response(1, "O registro foi salvo com sucesso!")));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

    }
}
