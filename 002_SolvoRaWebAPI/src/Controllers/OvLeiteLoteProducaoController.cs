/*
 * Exposes create, read, update and delete HTTP endpoints under api/OvLeiteLoteProducao, each
 * handing its work to the injected IOvLeiteLoteProducaoService. The property and user ids come
 * from helpers inherited from ApiBaseController. Every action catches any exception and returns
 * 400 with only its message, while success returns 200 with the result wrapped in an envelope
 * carrying status 1 and a message.
 */
using System.ComponentModel.DataAnnotations;
using SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.WebAPI.Responses;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;

namespace SolvoRa.WebAPI.Controllers
{
    [ApiController]
    [SwaggerTag("Operações de Ovinocaprinocultura de Leite")]
    public class OvLeiteLoteProducaoController : ApiBaseController
    {
        private readonly IOvLeiteLoteProducaoService _service;
        
        public OvLeiteLoteProducaoController(IOvLeiteLoteProducaoService service) { _service = service; }

        [HttpGet]
        [Route("api/OvLeiteLoteProducao")]
        public async Task<IActionResult> GetAllOvLeiteLoteProducao()
        {
            try
            {
                // The list is scoped to the property from GetIdPropriedade() and wrapped in a
                // paginated envelope rather than the plain DefaultResponse the other actions use.
                var results = await _service.GetAllOvLeiteLoteProducao(GetIdPropriedade());
                return Ok(new DefaultPaginatedResponse(results, new Response(1, "OK!", Array.Empty<object>(), null)));
            }
            catch (Exception e) { return BadRequest(new DefaultResponse(e.Message)); }
        }

        [HttpPost]
        [Route("api/OvLeiteLoteProducao")]
        public async Task<IActionResult> CreateOvLeiteLoteProducao([FromBody, Required] CreateOvLeiteLoteProducaoDto dto)
        {
            try
            {
                // The logged-in user is stamped onto the DTO before the service call, so the
                // service receives the author together with the data.
                dto.SetUser(LoggedInUserId());
                // A COD_PROPRIEDADE sent in the body wins. Only when it is null does the inherited
                // property id apply, so a body with no property code saves under the caller's
                // current property.
                var codPropriedade = dto.COD_PROPRIEDADE ?? GetIdPropriedade();
                var obj = await _service.CreateOvLeiteLoteProducao(codPropriedade, dto);
                return Ok(new DefaultResponse(obj, new Response(1, "O registro foi salvo com sucesso!", Array.Empty<object>(), null)));
            }
            catch (Exception e) { return BadRequest(new DefaultResponse(e.Message)); }
        }

        [HttpGet]
        [Route("api/OvLeiteLoteProducao/{id:Guid}")]
        public async Task<IActionResult> GetOvLeiteLoteProducaoById([FromRoute, Required] Guid id)
        {
            try
            {
                // Lookup uses only the id; no property id is passed here, unlike the list and
                // create actions.
                var obj = await _service.GetOvLeiteLoteProducaoById(id);
                return Ok(new DefaultResponse(obj, new Response(1, "OK!", Array.Empty<object>(), null)));
            }
            catch (Exception e) { return BadRequest(new DefaultResponse(e.Message)); }
        }

        [HttpDelete]
        [Route("api/OvLeiteLoteProducao/{id:Guid}")]
        public async Task<IActionResult> DeleteOvLeiteLoteProducao([FromRoute, Required] Guid id)
        {
            try
            {
                // The user id goes to the service with the delete, and the success envelope
                // carries null as its data.
                await _service.DeleteOvLeiteLoteProducao(id, LoggedInUserId());
                return Ok(new DefaultResponse(null, new Response(1, "O registro foi excluído com sucesso!", Array.Empty<object>(), null)));
            }
            catch (Exception e) { return BadRequest(new DefaultResponse(e.Message)); }
        }

        [HttpPut]
        [Route("api/OvLeiteLoteProducao/{id:Guid}")]
        public async Task<IActionResult> UpdateOvLeiteLoteProducao([FromRoute, Required] Guid id, [FromBody, Required] UpdateOvLeiteLoteProducaoDto dto)
        {
            try
            {
                dto.SetUser(LoggedInUserId());
                // Update passes only the route id and the DTO, with no property id, unlike create.
                var obj = await _service.UpdateOvLeiteLoteProducao(id, dto);
                return Ok(new DefaultResponse(obj, new Response(1, "O registro foi salvo com sucesso!", Array.Empty<object>(), null)));
            }
            catch (Exception e) { return BadRequest(new DefaultResponse(e.Message)); }
        }
    }
}
