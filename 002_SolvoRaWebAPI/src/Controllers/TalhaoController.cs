/*
 * Exposes HTTP endpoints that read and write plots (talhões) and their lookup and history records,
 * each one a thin wrapper over a single call on the injected ITalhaoService. Every action awaits
 * its service call and returns 200 OK. List results are wrapped in DefaultPaginatedResponse with a
 * bare Response, and single records and writes are wrapped in DefaultResponse with status code 1
 * and a message from OperationMessages. The controller keeps no state of its own beyond the
 * service reference, so no call order is required between requests. Some actions take the property
 * id from the base controller's GetIdPropriedade instead of the route, and writes stamp the
 * caller's id from LoggedInUserId.
 */
using SolvoRa.Application.Dtos;
using SolvoRa.Application.Dtos.Talhao;
using SolvoRa.Application.Interfaces;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.WebAPI.Responses;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using System.ComponentModel.DataAnnotations;

namespace SolvoRa.WebAPI.Controllers
{
    /// <summary>
    /// With ApiController, a request whose body or parameters fail model validation gets an
    /// automatic 400 before the action runs. Examples are a missing [Required] body, or a route
    /// value that does not fit its constraint. Such requests never reach the try/catch blocks
    /// below.
    /// </summary>
    [ApiController]
    [SwaggerTag("Operações de Talhão")]
    public class TalhaoController : ApiBaseController
    {
        /// <summary>
        /// The only dependency, set once by the constructor. Every action delegates all lookup,
        /// validation and persistence to it, so the business rules live in the service and not
        /// here.
        /// </summary>
        private readonly ITalhaoService _service;

        public TalhaoController(ITalhaoService service)
        {
            _service = service;
        }



        // *********************************************************  MovimentacaoTalhaoStatus ***************************************
        [HttpGet]
        [Route("api/MovimentacaoTalhaoStatus/GetStatusMovimentacaoTalhao")]
        public async Task<IActionResult> GetStatusMovimentacaoTalhao()
        {
            try
            {
                // The property id is not in the route; it comes from GetIdPropriedade on the base
                // controller, so the result depends on the caller's context rather than on
                // anything in the URL.
                var entity = await _service.GetStatusMovimentacaoTalhao(GetIdPropriedade());
                // The plain Response carries no status code or message, unlike the single-record
                // actions that pass code 1 and a success text.
                return Ok(new DefaultPaginatedResponse(entity, new Response()));
            }
            catch (Exception ex)
            {
                // Any exception of any type becomes 400 Bad Request with only ex.Message in the
                // body. Every action below repeats this pattern, so clients cannot tell error
                // kinds apart by HTTP status.
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        // *********************************************************  Talhão ***************************************
        [HttpGet]
        [Route("api/Talhao/Gardatix/ByPropriedade/{codPropriedade:Guid}")]
        public async Task<IActionResult> TalhaoGardatixByPropriedade([FromRoute][Required] Guid codPropriedade)
        {
            try
            {
                // Here the property id is explicit in the route, unlike
                // GetStatusMovimentacaoTalhao. A segment that is not a GUID fails the :Guid
                // constraint and matches no route at all.
                var entity = await _service.TalhaoGardatixByPropriedade(codPropriedade);
                return Ok(new DefaultPaginatedResponse(entity, new Response()));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        [HttpGet]
        [Route("api/talhao")]
        public async Task<IActionResult> GetAllTalhao()
        {
            try
            {
                // No property id or filter is passed from here, so any scoping of the list must
                // happen inside the service.
                var talhao = await _service.GetAllTalhao();
                return Ok(new DefaultPaginatedResponse(talhao, new Response()));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }


        [HttpPost]
        [Route("api/talhao")]
        public async Task<IActionResult> CreateTalhao([FromBody][Required] CreateTalhaoDto dto)
        {
            try
            {
                // The user is stamped onto the DTO before the service call, so the service sees
                // who is creating the plot.
                dto.SetUser(LoggedInUserId());
                // When the body leaves COD_PROPRIEDADE null, the property falls back to
                // GetIdPropriedade. For example, a body without the field creates the plot under
                // the caller's current property, while a body with a GUID uses that GUID.
                var codPropriedade = dto.COD_PROPRIEDADE ?? GetIdPropriedade();
                // The resolved id is passed as a separate argument and dto.COD_PROPRIEDADE is not
                // overwritten, so inside the service the DTO may still hold null while
                // codPropriedade carries the value actually used.
                var talhao = await _service.CreateTalhao(codPropriedade,dto);
                return Ok(new DefaultResponse(talhao, new Responses.Response(1, OperationMessages.AddSuccessMessage)));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        [HttpGet]
        [Route("api/Talhao/Volumoso/{codPropriedade:Guid}/{codAtividade:Guid}")]
        public async Task<IActionResult> GetTalhaoVolumoso([FromRoute][Required] Guid codPropriedade, [FromRoute][Required] Guid codAtividade)
        {
            try
            {
                // Both ids come from the route; a request missing either segment, or with a
                // non-GUID segment, matches no route.
                var talhoes = await _service.GetTalhaoVolumoso(codPropriedade, codAtividade);
                return Ok(new DefaultPaginatedResponse(talhoes, new Response()));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        [HttpGet]
        [Route("api/Talhao/{id:Guid}")]
        public async Task<IActionResult> GetByIdTalhao(Guid id)
        {
            try
            {
                // The id parameter has no [FromRoute], but ApiController binds it from the route
                // because its name matches the {id} template segment.
                var talhao = await _service.GetByIdTalhao(id);
                return Ok(new DefaultResponse(talhao, new Responses.Response(1, OperationMessages.SuccessMessage)));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        [HttpGet]
        [Route("api/Talhao/GetDesativados/{codArea:Guid}")]
        public async Task<IActionResult> GetDesativados(Guid codArea)
        {
            try
            {
                // The filter here is an area id, not a property id.
                var talhao = await _service.GetDesativados(codArea);
                return Ok(new DefaultPaginatedResponse(talhao, new Response()));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        [HttpGet]
        [Route("api/Talhao/{codPropriedade:Guid}/{codAtividade:Guid}/{codArea:Guid}/{incluirInativos:bool}")]
        public async Task<IActionResult> GetTalhoesPorFiltro(Guid codPropriedade, Guid codAtividade, Guid codArea, bool incluirInativos = false)
        {
            try
            {
                // All four route segments are mandatory, and the bool constraint accepts text such
                // as true or false. For example, GET api/Talhao/{g1}/{g2}/{g3}/true passes
                // incluirInativos = true, while a segment like yes matches no route.
                var talhoes = await _service.GetTalhoesPorFiltro(codPropriedade, codAtividade, codArea,incluirInativos);
                return Ok(new DefaultPaginatedResponse(talhoes, new Response()));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        // *********************************************************  EstagioTalhao ***************************************
        [HttpGet]
        [Route("api/EstagioTalhao")]
        public async Task<IActionResult> GetAllEstagioTalhao()
        {
            try
            {
                // This and the following GetAll/GetById pairs follow the same shape: the list is
                // wrapped in DefaultPaginatedResponse, and the single record in DefaultResponse
                // with code 1 and SuccessMessage.
                var estagioTalhao = await _service.GetAllEstagioTalhao();
                return Ok(new DefaultPaginatedResponse(estagioTalhao, new Response()));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        [HttpGet]
        [Route("api/EstagioTalhao/{id:Guid}")]
        public async Task<IActionResult> GetByIdEstagioTalhao(Guid id)
        {
            try
            {
                // The id is passed as received; whether an unknown id yields null or an exception
                // is decided by the service. An exception surfaces as 400 through the catch below.
                var estagioTalhao = await _service.GetByIdEstagioTalhao(id);
                return Ok(new DefaultResponse(estagioTalhao, new Responses.Response(1, OperationMessages.SuccessMessage)));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }


        // *********************************************************  HisTalhao ***************************************
        [HttpGet]
        [Route("api/HisTalhao")]
        public async Task<IActionResult> GetAllHisTalhao()
        {
            try
            {
                // Takes no parameters, so the full history list returned by the service is sent
                // back as is.
                var hisTalhao = await _service.GetAllHisTalhao();
                return Ok(new DefaultPaginatedResponse(hisTalhao, new Response()));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        [HttpGet]
        [Route("api/HisTalhao/{id:Guid}")]
        public async Task<IActionResult> GetByIdHisTalhao(Guid id)
        {
            try
            {
                var hisTalhao = await _service.GetByIdHisTalhao(id);
                return Ok(new DefaultResponse(hisTalhao, new Responses.Response(1, OperationMessages.SuccessMessage)));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        // *********************************************************  TipoMovimentacaoTalhao ***************************************
        [HttpGet]
        [Route("api/TipoMovimentacaoTalhao")]
        public async Task<IActionResult> GetAllTipoMovimentacaoTalhao()
        {
            try
            {
                // Lists the movement types as the service returns them, with no filter applied
                // here.
                var tipoMovimentacaoTalhao = await _service.GetAllTipoMovimentacaoTalhao();
                return Ok(new DefaultPaginatedResponse(tipoMovimentacaoTalhao, new Response()));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        [HttpGet]
        [Route("api/TipoMovimentacaoTalhao/{id:Guid}")]
        public async Task<IActionResult> GetByIdTipoMovimentacaoTalhao(Guid id)
        {
            try
            {
                var tipoMovimentacaoTalhao = await _service.GetByIdTipoMovimentacaoTalhao(id);
                return Ok(new DefaultResponse(tipoMovimentacaoTalhao, new Responses.Response(1, OperationMessages.SuccessMessage)));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        // *********************************************************  MovimentacaoTalhao ***************************************
        [HttpGet]
        [Route("api/MovimentacaoTalhao")]
        public async Task<IActionResult> GetAllMovimentacaoTalhao()
        {
            try
            {
                var movimentacaoTalhao = await _service.GetAllMovimentacaoTalhao();
                return Ok(new DefaultPaginatedResponse(movimentacaoTalhao, new Response()));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        [HttpGet]
        [Route("api/MovimentacaoTalhao/{id:Guid}")]
        public async Task<IActionResult> GetByIdMovimentacaoTalhao(Guid id)
        {
            try
            {
                var movimentacaoTalhao = await _service.GetByIdMovimentacaoTalhao(id);
                return Ok(new DefaultResponse(movimentacaoTalhao, new Responses.Response(1, OperationMessages.SuccessMessage)));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        /// <summary>
        /// This route shares the api/MovimentacaoTalhaoStatus prefix with
        /// GetStatusMovimentacaoTalhao. That action's literal segment does not collide with the
        /// {id:Guid} route below, because the literal text is not a GUID.
        /// </summary>
        [HttpGet]
        [Route("api/MovimentacaoTalhaoStatus")]
        public async Task<IActionResult> GetAllMovimentacaoTalhaoStatus()
        {
            try
            {
                var movimentacaoTalhaoStatus = await _service.GetAllMovimentacaoTalhaoStatus();
                return Ok(new DefaultPaginatedResponse(movimentacaoTalhaoStatus, new Response()));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        [HttpGet]
        [Route("api/MovimentacaoTalhaoStatus/{id:Guid}")]
        public async Task<IActionResult> GetByIdMovimentacaoTalhaoStatus(Guid id)
        {
            try
            {
                // Only a GUID segment reaches this action, so a request for
                // api/MovimentacaoTalhaoStatus/GetStatusMovimentacaoTalhao is not routed here.
                var movimentacaoTalhaoStatus = await _service.GetByIdMovimentacaoTalhaoStatus(id);
                return Ok(new DefaultResponse(movimentacaoTalhaoStatus, new Responses.Response(1, OperationMessages.SuccessMessage)));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }


        // *********************************************************  MovimentacaoTalhaoItem ***************************************
        [HttpGet]
        [Route("api/MovimentacaoTalhaoItem")]
        public async Task<IActionResult> GetAllMovimentacaoTalhaoItem()
        {
            try
            {
                // Returns every movement item the service gives back; this controller does no
                // paging or filtering.
                var movimentacaoTalhaoItem = await _service.GetAllMovimentacaoTalhaoItem();
                return Ok(new DefaultPaginatedResponse(movimentacaoTalhaoItem, new Response()));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        [HttpGet]
        [Route("api/MovimentacaoTalhaoItem/{id:Guid}")]
        public async Task<IActionResult> GetByIdMovimentacaoTalhaoItem(Guid id)
        {
            try
            {
                var movimentacaoTalhaoItem = await _service.GetByIdMovimentacaoTalhaoItem(id);
                return Ok(new DefaultResponse(movimentacaoTalhaoItem, new Responses.Response(1, OperationMessages.SuccessMessage)));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        // *********************************************************  MotivoDesativacao ***************************************
        [HttpGet]
        [Route("api/MotivoDesativacao")]
        public async Task<IActionResult> GetAllMotivoDesativacao()
        {
            try
            {
                // Returns every deactivation reason the service provides, wrapped as a list.
                var motivoDesativacao = await _service.GetAllMotivoDesativacao();
                return Ok(new DefaultPaginatedResponse(motivoDesativacao, new Response()));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        [HttpPost]
        [Route("api/MotivoDesativacao")]
        public async Task<IActionResult> CreateMotivoDesativacao([FromBody][Required] MotivoDesativacaoDto dto)
        {
            try
            {
                // Unlike CreateTalhao, the user id is not set on the DTO but passed to the service
                // as a second argument.
                var motivoDesativacao = await _service.CreateMotivoDesativacao(dto, LoggedInUserId());
                return Ok(new DefaultResponse(motivoDesativacao, new Responses.Response(1, OperationMessages.AddSuccessMessage)));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        [HttpGet]
        [Route("api/MotivoDesativacao/{id:Guid}")]
        public async Task<IActionResult> GetByIdMotivoDesativacao(Guid id)
        {
            try
            {
                var motivoDesativacao = await _service.GetByIdMotivoDesativacao(id);
                return Ok(new DefaultResponse(motivoDesativacao, new Responses.Response(1, OperationMessages.SuccessMessage)));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        // *********************************************************  MotivoDesativacaoTalhao ***************************************
        [HttpGet]
        [Route("api/MotivoDesativacaoTalhao")]
        public async Task<IActionResult> GetAllMotivoDesativacaoTalhao()
        {
            try
            {
                // Returns the plot-to-reason links exactly as the service lists them.
                var motivoDesativacaoTalhao = await _service.GetAllMotivoDesativacaoTalhao();
                return Ok(new DefaultPaginatedResponse(motivoDesativacaoTalhao, new Response()));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        [HttpGet]
        [Route("api/MotivoDesativacaoTalhao/{id:Guid}")]
        public async Task<IActionResult> GetByIdMotivoDesativacaoTalhao(Guid id)
        {
            try
            {
                var motivoDesativacaoTalhao = await _service.GetByIdMotivoDesativacaoTalhao(id);
                return Ok(new DefaultResponse(motivoDesativacaoTalhao, new Responses.Response(1, OperationMessages.SuccessMessage)));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        // *********************************************************  TalhaoCultura ***************************************
        [HttpGet]
        [Route("api/TalhaoCultura/AgriculturaAnual/getSafraCulturaGardatixPlanejamento")]
        public async Task<IActionResult> GetSafraCulturaGardatixPlanejamento()
        {
            try
            {
                // Scoped by GetIdPropriedade like GetStatusMovimentacaoTalhao, but wrapped in
                // DefaultResponse with code 1 rather than the paginated wrapper.
                var talhaoCultura = await _service.GetSafraCulturaGardatixPlanejamento(GetIdPropriedade());
                return Ok(new DefaultResponse(talhaoCultura, new Responses.Response(1, OperationMessages.SuccessMessage)));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        [HttpGet]
        [Route("api/TalhaoCultura/ProducaoVolumoso/Safras")]
        public async Task<IActionResult> GetProducaoVolumosoSafra()
        {
            try
            {
                // Also scoped by GetIdPropriedade, with the result wrapped as a paginated list.
                var talhaoCultura = await _service.GetProducaoVolumosoSafra(GetIdPropriedade());
                return Ok(new DefaultPaginatedResponse(talhaoCultura, new Responses.Response()));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }



        [HttpPut]
        [Route("api/Talhao/{id:Guid}")]
        public async Task<IActionResult> UpdateTalhao([FromRoute][Required] Guid id, [FromBody][Required] UpdateTalhaoDto dto)
        {
            try
            {
                // The caller's id is stamped on the DTO before the update, the same way as in
                // CreateTalhao.
                dto.SetUser(LoggedInUserId());
                // The plot id comes from the route and the changed values from the body; the
                // service receives both separately.
                var talhao = await _service.UpdateTalhao(id, dto);
                return Ok(new DefaultResponse(talhao, new Responses.Response(1, OperationMessages.AddSuccessMessage)));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        [HttpDelete]
        [Route("api/Talhao/{id:Guid}")]
        public async Task<IActionResult> DeleteTalhao([FromRoute][Required] Guid id)
        {
            try
            {
                // The caller's id goes to the service alongside the plot id, so the service can
                // record who deleted it.
                await _service.DeleteTalhao(id, LoggedInUserId());
                // No data is returned on success; the body carries null plus code 1 and
                // DeleteSuccessMessage.
                return Ok(new DefaultResponse(null, new Responses.Response(1, OperationMessages.DeleteSuccessMessage)));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        [HttpPost]
        [Route("api/Talhao/DividirUnirTalhao")]
        public async Task<IActionResult> DividirUnirTalhao([FromBody][Required] TalhaoDivisaoDto[] dto)
        {
            try
            {
                // The whole array goes to the service in one call. [Required] only rejects a null
                // body, so an empty array passes model validation and reaches the service.
                var retorno = await _service.DividirUnirTalhao(dto, LoggedInUserId());
                return Ok(new DefaultResponse(retorno, new Responses.Response(1, OperationMessages.AddSuccessMessage)));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }


        [HttpPost]
        [Route("api/MovimentacaoTalhao/MovimentarByTipo")]
        public async Task<IActionResult> CreateMovimentarByTipo([FromBody][Required] Application.Requests.Talhao.MovimentacaoTalhaoRequest request)
        {
            try
            {
                // The request type is fully qualified from Application.Requests.Talhao. The user
                // is stamped onto it before the service creates the movement.
                request.SetUser(LoggedInUserId());
                var entity = await _service.CreateMovimentarByTipo(request);
                return Ok(new DefaultResponse(entity, new Responses.Response(1, OperationMessages.SuccessMessage)));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }

        }

        [HttpPut]
        [Route("api/MovimentacaoTalhao/MovimentarByTipo/{id:Guid}")]
        public async Task<IActionResult> UpdateMovimentarByTipo([FromRoute][Required] Guid id, [FromBody][Required] Application.Requests.Talhao.MovimentacaoTalhaoRequest request)
        {
            try
            {
                // Uses the same request type as the create action. The movement id comes from the
                // route, not from the body.
                request.SetUser(LoggedInUserId());
                var entity = await _service.UpdateMovimentarByTipo(id, request);
                return Ok(new DefaultResponse(entity, new Responses.Response(1, OperationMessages.SuccessMessage)));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }

        }

        [HttpPost]
        [Route("api/Talhao/MovimentarDesativar")]
        public async Task<IActionResult> UpdateMovimentar([FromBody][Required] UpdateMovimentarDto request)
        {
            try
            {
                // Although the route says MovimentarDesativar and the verb is POST, this action
                // calls the service's UpdateMovimentar after stamping the caller's id on the
                // request.
                request.SetUser(LoggedInUserId());
                var entity = await _service.UpdateMovimentar(request);
                return Ok(new DefaultResponse(entity, new Responses.Response(1, OperationMessages.AddSuccessMessage)));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        [HttpGet]
        [Route("api/TalhaoCultura/AgriculturaAnual/ByTalhao/{id:Guid}")]
        public async Task<IActionResult> GetTalhaoCulturaByTalhao(Guid id)
        {
            try
            {
                // The id in the route identifies the plot, and the service returns its crop data
                // as a single DefaultResponse payload.
                var entity = await _service.GetTalhaoCulturaByTalhao(id);
                return Ok(new DefaultResponse(entity, new Responses.Response(1, OperationMessages.SuccessMessage)));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }
    }
}
