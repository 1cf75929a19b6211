/*
 * Serves Meta records and their history (MetaHis) from one controller, delegating every operation
 * to IMetaService. Results are wrapped in DefaultResponse or DefaultPaginatedResponse. The plain
 * list and by-id reads take no property id, whereas the two Planejamento lookups pass both the
 * route id and GetIdPropriedade() to the service. Create, update and delete attach the logged-in
 * user, either through SetUser on the body or as an argument. Any exception inside an action
 * becomes a 400 holding the exception message.
 */
using SolvoRa.Application.Dtos.Meta;
using SolvoRa.Application.Dtos.Planejamento;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Application.Requests.Meta;
using SolvoRa.WebAPI.Responses;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using Swashbuckle.AspNetCore.Annotations;
using System.ComponentModel.DataAnnotations;

namespace SolvoRa.WebAPI.Controllers
{
    [ApiController]
    [SwaggerTag("Operações de Meta")]
    public class MetaController : ApiBaseController
    {
        private readonly IMetaService _service;

        public MetaController(IMetaService service) => _service = service;

        [HttpPost, Route("api/Meta")]
        public async Task<IActionResult> Create([FromBody, Required] MetaRequest request)
        {
            try
            {
                // The user is stamped on the request before Create is called. Unlike the other
                // controllers' creates, no property id is passed here.
                request.SetUser(LoggedInUserId());
                var response = await _service.Create(request);

                return Ok(new DefaultResponse(response, new Response(1)));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        [HttpGet, Route("api/Meta")]
        public async Task<IActionResult> GetAllMeta()
        {
            try
            {
                var i = await _service.GetAllMeta();

                // Unlike the Planejamento endpoints, this list uses DefaultResponse rather than
                // DefaultPaginatedResponse, so clients see a different envelope shape for
                // GetAllMeta and GetAllMetaHis.
                return Ok(new DefaultResponse(i, new Response(1)));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        /// <summary>
        /// The :Guid constraint means a non-Guid segment never matches this route, so such a
        /// request gets a 404 from routing instead of reaching the action.
        /// </summary>
        [HttpGet, Route("api/Meta/{id:Guid}")]
        public async Task<IActionResult> GetByIdMeta(Guid id)
        {
            try
            {
                var i = await _service.GetByIdMeta(id);

                return Ok(new DefaultResponse(i, new Response(1)));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        [HttpDelete, Route("api/Meta/{id:Guid}")]
        public async Task<IActionResult> Delete([FromRoute, Required] Guid id)
        {
            try
            {
                // Unlike the deletes in the other controllers, the service's return value is sent
                // back as the response data instead of null.
                var response = await _service.Delete(id, LoggedInUserId());

                return Ok(new DefaultResponse(response, new Response(1)));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        [HttpPut, Route("api/Meta/{id:Guid}")]
        public async Task<IActionResult> UpdateMeta([FromRoute, Required] Guid id, [FromBody, Required] UpdateMetaDto dto)
        {
            try
            {
                dto.SetUser(LoggedInUserId());

                var ret = await _service.UpdateMeta(id, dto);

                return Ok(new DefaultResponse(ret, new Response(1, "O registro foi salvo com sucesso!")));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        [HttpGet, Route("api/Meta/Planejamento/{id:Guid}")]
        public async Task<IActionResult> GetMetaPlanejamento(Guid id)
        {
            try
            {
                // The route id is passed first and the property id second, and the result goes out
                // in the paginated envelope.
                var i = await _service.GetMetaPlanejamento(id, GetIdPropriedade());

                return Ok(new DefaultPaginatedResponse(i, new Response(1)));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        /// <summary>
        /// The history endpoints live under api/MetaHis but share this controller and service.
        /// Route edits here must keep them distinct from the api/Meta routes.
        /// </summary>
        [HttpGet, Route("api/MetaHis")]
        public async Task<IActionResult> GetAllMetaHis()
        {
            try
            {
                var i = await _service.GetAllMetaHis();

                return Ok(new DefaultResponse(i, new Response(1)));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        [HttpGet, Route("api/MetaHis/Planejamento/{id:Guid}")]
        public async Task<IActionResult> GetMetaHisPlanejamento(Guid id)
        {
            try
            {
                var i = await _service.GetMetaHisPlanejamento(id, GetIdPropriedade());

                return Ok(new DefaultPaginatedResponse(i, new Response(1)));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        [HttpGet, Route("api/MetaHis/{id:Guid}")]
        public async Task<IActionResult> GetByIdMetaHis(Guid id)
        {
            try
            {
                var i = await _service.GetByIdMetaHis(id);

                return Ok(new DefaultResponse(i, new Response(1)));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }
    }
}
