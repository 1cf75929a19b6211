/*
 * Serves HTTP endpoints for safra data: listing and fetching safras, filtering them by activity,
 * and updating or deleting year results. Each action makes one ISafraService call and wraps the
 * result in DefaultResponse or DefaultPaginatedResponse with code 1. Any exception is turned into
 * a 400 that carries the exception message. Two of the list reads are scoped by the caller's
 * property id from GetIdPropriedade, the area filter takes an optional query value instead, and
 * the two write actions pass the logged-in user id.
 */
using SolvoRa.Application.Dtos.Safra;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.WebAPI.Responses;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;

namespace SolvoRa.WebAPI.Controllers
{
    [ApiController]
    [SwaggerTag("Operações de safra")]
    public class SafraController(ISafraService service) : ApiBaseController
    {
        private readonly ISafraService _service = service;

        [HttpGet, Route("api/Safra")]
        public async Task<IActionResult> GetAllSafra()
        {
            try
            {
                // The list is scoped to the caller's property id and sent in the paginated
                // wrapper.
                var response = await _service.GetAllSafra(GetIdPropriedade());

                return Ok(new DefaultPaginatedResponse(response, new Response(1, "OK!")));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        /// <summary>
        /// The :Guid route constraint means a value that is not a GUID does not match this route
        /// and never reaches the action.
        /// </summary>
        [HttpGet, Route("api/Safra/{id:Guid}")]
        public async Task<IActionResult> GetByIdSafra(Guid id)
        {
            try
            {
                // Unlike the list actions, no property id is passed, so the lookup is by id alone.
                var response = await _service.GetByIdSafra(id);

                return Ok(new DefaultResponse(response, new Response(1, "OK!")));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        [HttpGet, Route("api/Safra/SafraPorAtividadeArea/{codAtividade:Guid}")]
        public async Task<IActionResult> GetSafraPorAtividadeArea(Guid codAtividade, [FromQuery] string? codPropriedade = null)
        {
            try
            {
                // Guid.Empty is what the service receives whenever no usable property filter is
                // supplied.
                var filtroPropriedade = Guid.Empty;

                // A missing, blank or unparseable codPropriedade is ignored rather than rejected,
                // e.g. ?codPropriedade=abc leaves the filter at Guid.Empty and still returns 200;
                // the caller's own property id is not used here.
                if (!string.IsNullOrWhiteSpace(codPropriedade) && Guid.TryParse(codPropriedade, out Guid id))
                {
                    filtroPropriedade = id;
                }

                var response = await _service.GetSafraPorAtividadeArea(codAtividade, filtroPropriedade);

                return Ok(new DefaultPaginatedResponse(response, new Response(1, "OK!")));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        [HttpGet, Route("api/Safra/SafraPorAtividadeReferencia/{codAtividade:Guid}/{codVisita:Guid}")]
        public async Task<IActionResult> GetSafraPorAtividadeReferencia(Guid codAtividade, Guid codVisita)
        {
            try
            {
                // Both the activity and visit ids come from the route, and the caller's property
                // id is added as a third argument.
                var response = await _service.GetSafraPorAtividadeReferencia(codAtividade, codVisita, GetIdPropriedade());

                return Ok(new DefaultPaginatedResponse(response, new Response(1, "OK!")));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        [HttpPut, Route("api/ResultadosAnoSafra/{id:Guid}")]
        public async Task<IActionResult> UpdateResultadosAnoSafra([FromRoute][Required] Guid id, [FromBody][Required] UpdateResultadosAnoSafraDto dto)
        {
            try
            {
                // The user id is set on the DTO before the service call, so the service receives
                // it together with the update data.
                dto.SetUser(LoggedInUserId());

                var response = await _service.UpdateResultadosAnoSafra(id, dto);

                return Ok(new DefaultResponse(response, new Response(1, "O registro foi salvo com sucesso!")));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        [HttpDelete, Route("api/ResultadosAnoSafra/{id:Guid}")]
        public async Task<IActionResult> DeleteResultadosAnoSafra([FromRoute][Required] Guid id)
        {
            try
            {
                // Deletion passes the logged-in user id as a separate argument instead of through
                // a DTO.
                await _service.DeleteResultadosAnoSafra(id, LoggedInUserId());

                // No data is returned with the success message, only the code and text.
                return Ok(new DefaultResponse(null, new Response(1, "O registro foi excluído com sucesso!")));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }
    }
}
