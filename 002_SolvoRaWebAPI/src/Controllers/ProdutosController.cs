/*
 * Exposes read-only HTTP GET endpoints over product data. Each action awaits one IProdutosService
 * call, wraps the result with a new Response in a DefaultResponse (or in a
 * DefaultPaginatedResponse for api/Produtos) and returns 200. Any exception from the call is
 * caught and returned as 400 carrying only the exception message. The controller holds no state
 * besides the injected service, so requests can arrive in any order. GrupoProdutos, PrincipioAtivo
 * and Produto each follow the same list-then-by-id pattern.
 */
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.WebAPI.Responses;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;

namespace SolvoRa.WebAPI.Controllers
{
    [ApiController]
    [SwaggerTag("Operações de Produtos")]
    public class ProdutosController : ApiBaseController
    {
        /// <summary>
        /// Supplied through constructor injection; every action hands all lookup work to it and
        /// does nothing to the returned data itself.
        /// </summary>
        private readonly IProdutosService _service;

        public ProdutosController(IProdutosService service)
        {
            _service = service;
        }

        [HttpGet]
        [Route("api/Produtos")]
        public async Task<IActionResult> GetProdutos()
        {
            try
            {
                var result = await _service.GetProdutos();

                // Only this list endpoint uses the paginated wrapper; the other actions here use
                // DefaultResponse, so clients see two response shapes.
                return Ok(new DefaultPaginatedResponse(result, new Response()));
            }
            catch (Exception ex)
            {
                // The catch is broad: a service failure of any kind becomes HTTP 400 with
                // ex.Message as the only detail, never 404 or 500.
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        [HttpGet]
        [Route("api/GrupoProdutos")]
        public async Task<IActionResult> GetAllGrupoProdutos()
        {
            try
            {
                var result = await _service.GetAllGrupoProdutos();

                return Ok(new DefaultResponse(result, new Response()));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        /// <summary>
        /// The :Guid constraint means a segment that does not parse as a GUID never matches this
        /// route, so such a request does not reach the action and gets no 400 from the catch.
        /// </summary>
        [HttpGet]
        [Route("api/GrupoProdutos/{id:Guid}")]
        public async Task<IActionResult> GetByIdGrupoProdutos(Guid id)
        {
            try
            {
                var result = await _service.GetByIdGrupoProdutos(id);

                return Ok(new DefaultResponse(result, new Response()));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        [HttpGet]
        [Route("api/PrincipioAtivo")]
        public async Task<IActionResult> GetAllPrincipioAtivo()
        {
            try
            {
                var result = await _service.GetAllPrincipioAtivo();

                return Ok(new DefaultResponse(result, new Response()));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        [HttpGet]
        [Route("api/PrincipioAtivo/{id:Guid}")]
        public async Task<IActionResult> GetByIdPrincipioAtivo(Guid id)
        {
            try
            {
                var result = await _service.GetByIdPrincipioAtivo(id);

                return Ok(new DefaultResponse(result, new Response()));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        [HttpGet]
        [Route("api/Produto")]
        public async Task<IActionResult> GetAllProduto()
        {
            try
            {
                var result = await _service.GetAllProduto();

                return Ok(new DefaultResponse(result, new Response()));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        [HttpGet]
        [Route("api/Produto/{id:Guid}")]
        public async Task<IActionResult> GetByIdProduto(Guid id)
        {
            try
            {
                // The id goes to the service unchanged; what an unknown id yields depends on the
                // service, and only an exception turns into a 400 here.
                var result = await _service.GetByIdProduto(id);

                return Ok(new DefaultResponse(result, new Response()));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }
    }
}
