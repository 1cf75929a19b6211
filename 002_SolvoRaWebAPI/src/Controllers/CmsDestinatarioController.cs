/*
 * Serves the message list for the current property and an endpoint that calls the service's
 * LerMensagem for one recipient record. Both wrap their output in the shared success envelope and
 * map any error to a 400 carrying the exception message.
 */
using SolvoRa.Application.Dtos.CmsDestinatario;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.WebAPI.Responses;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;

namespace SolvoRa.WebAPI.Controllers
{
    [ApiController]
    [SwaggerTag("Operações de Cms Destinatario")]
    public class CmsDestinatarioController : ApiBaseController
    {
        private readonly ICmsDestinatarioService _service;

        public CmsDestinatarioController(ICmsDestinatarioService service) => _service = service;

        [HttpGet]
        [Route("api/CmsDestinatario")]
        public async Task<IActionResult> GetMensagens()
        {
            try
            {
                // Scoping comes from GetIdPropriedade() on the base controller, not from any
                // request parameter.
                var mensagens = await _service.GetMensagens(GetIdPropriedade());
                return Ok(new DefaultPaginatedResponse(mensagens, new Response(1)));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        [HttpPut]
        [Route("api/CmsDestinatario/LerMensagem/{idCmsDestinatario:Guid}")]
        public async Task<IActionResult> LerMensagem(Guid idCmsDestinatario)
        {
            try
            {
                await _service.LerMensagem(idCmsDestinatario);
                // Whatever LerMensagem produces is not used, and the payload is always the
                // constant 1, so clients get no data back from this call.
                return Ok(new DefaultPaginatedResponse(1, new Response(1)));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }
    }
}
