/*
 * Serves HTTP endpoints for properties and their related records (users, activities, projects,
 * technicians, secondary crops, areas and area history), plus create, update, delete and
 * link-finalizing operations. Each action makes one awaited call to IPropriedadeService and wraps
 * the result with a new Response. The wrapper is DefaultPaginatedResponse for the property list,
 * the api/Produtor lookup and the movement query, and DefaultResponse otherwise. Any exception
 * becomes a 400 holding just its message. Create, Update and UpdateHisPropriedadeArea stamp the
 * caller's id from LoggedInUserId onto the request before the service sees it, and Delete passes
 * that id as an argument. The only state is the injected service, so the endpoints need no call
 * order among themselves.
 */
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Application.Requests.Propriedade;
using SolvoRa.Domain.Resources;
using SolvoRa.WebAPI.Responses;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using Swashbuckle.AspNetCore.SwaggerGen;
using System.ComponentModel.DataAnnotations;

namespace SolvoRa.WebAPI.Controllers
{
    [ApiController]
    [SwaggerTag("Operações de propriedade")]
    public class PropriedadeController : ApiBaseController
    {
        /// <summary>
        /// Injected per controller instance; all reads and writes go through it, and the controller
        /// adds only user stamping and response wrapping.
        /// </summary>
        private readonly IPropriedadeService _service;

        public PropriedadeController(IPropriedadeService service)
        {
            _service = service;
        }


        [HttpGet]
        [Route("api/Propriedade")]
        public async Task<IActionResult> GetAll()
        {
            try
            {
                var result = await _service.GetAll();

                // Uses the paginated wrapper, unlike the by-id and related-entity reads below,
                // which return DefaultResponse.
                return Ok(new DefaultPaginatedResponse(result, new Response()));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        [HttpGet]
        [Route("api/Propriedade/{id:Guid}")]
        public async Task<IActionResult> GetById(Guid id)
        {
            try
            {
                var result = await _service.GetById(id);

                return Ok(new DefaultResponse(result, new Response()));
            }
            catch (Exception ex)
            {
                // Any exception here, including one the service may raise for an id it cannot
                // resolve, comes back as 400 with the exception message rather than 404.
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        [HttpPost]
        [Route("api/Propriedade/FinalizarVinculo")]
        public async Task<IActionResult> FinalizarVinculo(FinalizarVinculoRequest request)
        {
            try
            {
                // Throwing instead of returning directly lets the invalid case reuse the catch
                // below, so the client gets the same DefaultResponse shape with MSG_0008 as its
                // message, and the service is never called with a request that failed validation.
                if (!ModelState.IsValid)
                {
                    throw new ArgumentException(MessagesInfo.MSG_0008);
                }

                var id = await _service.FinalizarVinculo(request);

                // Whatever the service returns is passed through as the payload inside the
                // response wrapper.
                return Ok(new DefaultResponse(id, new Response()));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        [HttpPost]
        [Route("api/Propriedade")]
        public async Task<IActionResult> Create([FromBody][Required] PropriedadeRequest request)
        {
            try
            {
                // SetUser must run before the service call so the request already carries the
                // caller's id when Create receives it.
                request.SetUser(LoggedInUserId());
                var propriedade = await _service.Create(request);
                return Ok(new DefaultResponse(propriedade, new Response()));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        [HttpPut]
        [Route("api/Propriedade/{id:Guid}")]
        public async Task<IActionResult> Update([FromRoute][Required] Guid id, [FromBody][Required] PropriedadeRequest request)
        {
            try
            {
                request.SetUser(LoggedInUserId());
                // The route id, not anything inside the body, selects the record to update; both
                // are handed to the service after the user has been stamped on the request.
                var propriedade = await _service.UpdatePropriedade(id, request);
                return Ok(new DefaultResponse(propriedade, new Response()));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        [HttpDelete]
        [Route("api/Propriedade/{id:Guid}")]
        public async Task<IActionResult> Delete(Guid id)
        {
            try
            {
                // Delete has no body to stamp, so the user id travels as a separate argument; the
                // service's return value is sent back as the payload.
                var propriedade = await _service.Delete(id, LoggedInUserId());
                return Ok(new DefaultResponse(propriedade, new Response()));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        /// <summary>
        /// The pairs of actions that follow (users, activities, projects, technicians, secondary
        /// crops, areas and area history) all use the list-then-by-id pattern, with no filtering or
        /// paging applied at this layer.
        /// </summary>
        [HttpGet]
        [Route("api/PropriedadeUsuario")]
        public async Task<IActionResult> GetAllPropriedadeUsuario()
        {
            try
            {
                var result = await _service.GetAllPropriedadeUsuario();

                return Ok(new DefaultResponse(result, new Response()));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        [HttpGet]
        [Route("api/PropriedadeUsuario/{id:Guid}")]
        public async Task<IActionResult> GetByIdPropriedadeUsuario(Guid id)
        {
            try
            {
                var result = await _service.GetByIdPropriedadeUsuario(id);

                return Ok(new DefaultResponse(result, new Response()));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        [HttpGet]
        [Route("api/PropriedadeAtividade")]
        public async Task<IActionResult> GetAllPropriedadeAtividade()
        {
            try
            {
                var result = await _service.GetAllPropriedadeAtividade();

                return Ok(new DefaultResponse(result, new Response()));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        [HttpGet]
        [Route("api/PropriedadeAtividade/{id:Guid}")]
        public async Task<IActionResult> GetByIdPropriedadeAtividade(Guid id)
        {
            try
            {
                var result = await _service.GetByIdPropriedadeAtividade(id);

                return Ok(new DefaultResponse(result, new Response()));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        [HttpGet]
        [Route("api/PropriedadeProjeto")]
        public async Task<IActionResult> GetAllPropriedadeProjeto()
        {
            try
            {
                var result = await _service.GetAllPropriedadeProjeto();

                return Ok(new DefaultResponse(result, new Response()));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        [HttpGet]
        [Route("api/PropriedadeProjeto/{id:Guid}")]
        public async Task<IActionResult> GetByIdPropriedadeProjeto(Guid id)
        {
            try
            {
                var result = await _service.GetByIdPropriedadeProjeto(id);

                return Ok(new DefaultResponse(result, new Response()));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        [HttpGet]
        [Route("api/PropriedadeTecnico")]
        public async Task<IActionResult> GetAllPropriedadeTecnico()
        {
            try
            {
                var result = await _service.GetAllPropriedadeTecnico();

                return Ok(new DefaultResponse(result, new Response()));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        [HttpGet]
        [Route("api/PropriedadeTecnico/{id:Guid}")]
        public async Task<IActionResult> GetByIdPropriedadeTecnico(Guid id)
        {
            try
            {
                var result = await _service.GetByIdPropriedadeTecnico(id);

                return Ok(new DefaultResponse(result, new Response()));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        [HttpGet]
        [Route("api/PropriedadeCulturaSecundaria")]
        public async Task<IActionResult> GetAllPropriedadeCulturaSecundaria()
        {
            try
            {
                var result = await _service.GetAllPropriedadeCulturaSecundaria();

                return Ok(new DefaultResponse(result, new Response()));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        [HttpGet]
        [Route("api/PropriedadeCulturaSecundaria/{id:Guid}")]
        public async Task<IActionResult> GetByIdPropriedadeCulturaSecundaria(Guid id)
        {
            try
            {
                var result = await _service.GetByIdPropriedadeCulturaSecundaria(id);

                return Ok(new DefaultResponse(result, new Response()));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        [HttpGet]
        [Route("api/PropriedadeArea")]
        public async Task<IActionResult> GetAllPropriedadeArea()
        {
            try
            {
                var result = await _service.GetAllPropriedadeArea();

                return Ok(new DefaultResponse(result, new Response()));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        [HttpGet]
        [Route("api/PropriedadeArea/{id:Guid}")]
        public async Task<IActionResult> GetByIdPropriedadeArea(Guid id)
        {
            try
            {
                var result = await _service.GetByIdPropriedadeArea(id);

                return Ok(new DefaultResponse(result, new Response()));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        [HttpGet]
        [Route("api/HisPropriedadeArea")]
        public async Task<IActionResult> GetAllHisPropriedadeArea()
        {
            try
            {
                var result = await _service.GetAllHisPropriedadeArea();

                return Ok(new DefaultResponse(result, new Response()));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        [HttpGet]
        [Route("api/HisPropriedadeArea/{id:Guid}")]
        public async Task<IActionResult> GetByIdHisPropriedadeArea(Guid id)
        {
            try
            {
                // This by-id lookup and GetByProArea below both take a GUID from the route but
                // call different service methods, so callers must pick the endpoint that matches
                // the id they hold.
                var result = await _service.GetByIdHisPropriedadeArea(id);

                return Ok(new DefaultResponse(result, new Response()));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        [HttpGet]
        [Route("api/Produtor")]
        public async Task<IActionResult> GetPropriedadeTecnico()
        {
            try
            {
                // Despite the api/Produtor route, the request carries no id: the property id comes
                // from GetIdPropriedade on the base controller, so the result does not depend on
                // anything in the URL or query.
                var propriedadeId = GetIdPropriedade();
                var response = await _service.GetPropriedadeTecnico(propriedadeId);
                 
                return Ok(new DefaultPaginatedResponse(response, new Response()));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        /// <summary>
        /// tipoMovimentacao binds from repeated query keys, so
        /// ?tipoMovimentacao=a&amp;tipoMovimentacao=b yields a two-element array. codAtividade and
        /// codArea have no attribute, but as simple types absent from the route template they are
        /// also read from the query under [ApiController], and an omitted one arrives as null.
        /// </summary>
        [HttpGet]
        [Route("api/MovimentacaoTalhao/GetByTipoMovimentacao")]
        public async Task<IActionResult> GetByTipoMovimentacao(
            [FromQuery] Guid[]? tipoMovimentacao = null,
            Guid? codAtividade = null,
            Guid? codArea = null
        )
        {
            try
            {
                // All three filters go to the service untouched; any combination, including none,
                // is accepted here, and its meaning is decided by the service.
                var result = await _service.GetMovimentacoesByTipo(tipoMovimentacao, codAtividade, codArea);
                return Ok(new DefaultPaginatedResponse(result, new Response()));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        [HttpGet]
        [Route("api/HisPropriedadeArea/GetByProArea/{id:Guid}")]
        public async Task<IActionResult> GetByProArea(Guid id)
        {
            try
            {

                // The route id goes to GetByProArea, a different service call from the by-id
                // lookup above, and the result is returned in the plain, non-paginated wrapper.
                var result = await _service.GetByProArea(id);
                return Ok(new DefaultResponse(result, new Response()));

            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        [HttpPut]
        [Route("api/HisPropriedadeArea/{id:Guid}")]
        public async Task<IActionResult> UpdateHisPropriedadeArea([FromRoute][Required] Guid id, [FromBody][Required] HisPropriedadeAreaRequest request)
        {
            try
            {
                // As in Update, the user id is stamped onto the body before the service call, and
                // the route id picks the history record to change.
                request.SetUser(LoggedInUserId());
                var result = await _service.UpdateHisPropriedadeArea(id, request);
                return Ok(new DefaultResponse(result, new Response()));
            }
            catch (Exception ex)
            {
                // Any exception the service raises during the update reaches the client only as a
                // 400 with the message text.
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

    }
}
