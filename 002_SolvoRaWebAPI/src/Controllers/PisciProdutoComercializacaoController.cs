/*
 * Read-only endpoints for commercialization product records: a full list and a single item by
 * Guid, both delegated to IPisciProdutoComercializacaoService. Unlike the other controllers here,
 * the list call passes no property id. Any exception becomes a 400 with its message.
 */
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Application.Requests.Pisicultura;
using SolvoRa.WebAPI.Responses;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;

namespace SolvoRa.WebAPI.Controllers
{
    [ApiController]
    [SwaggerTag("Operações de PisciProdutoComercializacao")]
    public class PisciProdutoComercializacaoController : ApiBaseController
    {
        private readonly IPisciProdutoComercializacaoService _service;

        public PisciProdutoComercializacaoController(IPisciProdutoComercializacaoService service)
        {
            _service = service;
        }

        [HttpGet]
        [Route("api/PisciProdutoComercializacao")]
        public async Task<IActionResult> GetAll()
        {
            try
            {
                var list = await _service.GetAll();
                return Ok(new DefaultPaginatedResponse(list, new Response("OK!")));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        [HttpGet]
        [Route("api/PisciProdutoComercializacao/{id:Guid}")]
        public async Task<IActionResult> GetById(Guid id)
        {
            try
            {
                // The single item goes into the plain DefaultResponse envelope, whereas the list
                // uses the paginated one; the id has no [FromRoute] attribute but binds by name
                // from the {id:Guid} template.
                var item = await _service.GetById(id);
                return Ok(new DefaultResponse(item, new Response("OK!")));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }
    }
}
