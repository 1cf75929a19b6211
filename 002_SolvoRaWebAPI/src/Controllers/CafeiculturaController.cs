/*
 * Exposes the Cafeicultura records over HTTP. Each action forwards to exactly one method of the
 * injected ICafeiculturaService and wraps what comes back in a DefaultPaginatedResponse paired
 * with a fixed Response. Lookup groups such as TipoColheita or FinalidadePoda offer only list and
 * by-id GETs. Nine groups also accept POST, PUT and DELETE, and in each of those groups POST and
 * PUT call the same create-or-update service method. Write actions pass LoggedInUserId() from the
 * base class, and the PorSafra reads pass the route id together with GetIdPropriedade() and
 * LoggedInUserId(). Any exception raised inside an action body becomes a 400 whose DefaultResponse
 * carries only the exception message.
 */
using SolvoRa.Application.Dtos.ProdutivoCafeicultura;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.WebAPI.Responses;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;

namespace SolvoRa.WebAPI.Controllers
{
    /// <summary>
    /// ApiController requires attribute routing, which is why every action spells out its full path
    /// in its own Route attribute; there is no controller-level prefix. It also infers FromBody for
    /// complex parameters, and by default rejects a body that fails model binding or validation
    /// with an automatic 400 before the action runs. That automatic 400 uses the framework's
    /// problem-details shape, not DefaultResponse, so clients can receive two different error
    /// formats from the same endpoint.
    /// </summary>
    [ApiController]
    [SwaggerTag("Operações de Produtivo de Cafeicultura")]
    public class CafeiculturaController : ApiBaseController
    {
        /// <summary>
        /// This is the sole collaborator. Every action delegates its work here, and the controller
        /// keeps no data of its own between calls, so all persistence and lookup rules live behind
        /// this interface.
        /// </summary>
        private readonly ICafeiculturaService _service;

        /// <summary>
        /// The service comes from dependency injection. If ICafeiculturaService is not registered,
        /// the container fails while creating the controller, before any action body or its try
        /// block is reached.
        /// </summary>
        public CafeiculturaController(ICafeiculturaService service)
        {
            _service = service;
        }

        #region TipoColheita

        /// <summary>
        /// TipoColheita is read-only here, with a list GET and a by-id GET and nothing else. The
        /// same holds for TipoCafe, TipoPoda, TipoPosColheita, CafeProcessamento, CafeSecagem,
        /// OperacaoAdubacao, FinalidadePoda and Comercializacao.
        /// </summary>
        [HttpGet]
        [Route("api/TipoColheita")]
        public async Task<IActionResult> GetAllTipoColheita()
        {
            // The try covers the awaited call, so both an exception thrown synchronously by the
            // service and a faulted task end up in the same catch below.
            try
            {
                // Whatever the service returns is passed on untouched. The controller does no
                // mapping, filtering or paging of its own, despite the paginated wrapper used
                // next.
                var result = await _service.GetAllTipoColheita();
                // The Response is always built from the same fixed arguments (1, "OK!", an empty
                // object array, null), so the success envelope never reflects the data. Ok only
                // builds the result object, and JSON serialization happens after the action
                // returns, outside this try, so a serialization failure is not converted into the
                // 400 below.
                return Ok(new DefaultPaginatedResponse(result, new Response(1, "OK!", Array.Empty<object>(), null)));
            }
            catch (Exception e)
            {
                // Every exception type collapses to a 400 carrying only e.Message. The exception
                // type and stack trace are dropped, so a client cannot tell one kind of service
                // failure from another except by the message text.
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

        /// <summary>
        /// The Guid route constraint means a segment that does not parse as a GUID never matches
        /// this template. Routing then answers with 404 without invoking the action, so the catch
        /// here never sees malformed ids.
        /// </summary>
        [HttpGet]
        [Route("api/TipoColheita/{id:Guid}")]
        public async Task<IActionResult> GetByIdTipoColheita(Guid id)
        {
            try
            {
                var result = await _service.GetByIdTipoColheita(id);
                // For a GUID with no matching record, the client gets whatever the service does.
                // If it returns a value or null, that is wrapped and sent with 200. Only if it
                // throws does the client get a 400.
                return Ok(new DefaultPaginatedResponse(result, new Response(1, "OK!", Array.Empty<object>(), null)));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

        #endregion

        #region TipoCafe

        /// <summary>
        /// TipoCafe follows the same read-only list/by-id pattern, with the same envelope and error
        /// handling as TipoColheita.
        /// </summary>
        [HttpGet]
        [Route("api/TipoCafe")]
        public async Task<IActionResult> GetAllTipoCafe()
        {
            try
            {
                var result = await _service.GetAllTipoCafe();
                return Ok(new DefaultPaginatedResponse(result, new Response(1, "OK!", Array.Empty<object>(), null)));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

        /// <summary>
        /// A non-GUID id yields a routing 404 here, as for the other by-id routes.
        /// </summary>
        [HttpGet]
        [Route("api/TipoCafe/{id:Guid}")]
        public async Task<IActionResult> GetByIdTipoCafe(Guid id)
        {
            try
            {
                var result = await _service.GetByIdTipoCafe(id);
                return Ok(new DefaultPaginatedResponse(result, new Response(1, "OK!", Array.Empty<object>(), null)));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

        #endregion

        #region TipoPoda

        /// <summary>
        /// TipoPoda is a read-only lookup with the same list and by-id pair.
        /// </summary>
        [HttpGet]
        [Route("api/TipoPoda")]
        public async Task<IActionResult> GetAllTipoPoda()
        {
            try
            {
                var result = await _service.GetAllTipoPoda();
                return Ok(new DefaultPaginatedResponse(result, new Response(1, "OK!", Array.Empty<object>(), null)));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

        [HttpGet]
        [Route("api/TipoPoda/{id:Guid}")]
        public async Task<IActionResult> GetByIdTipoPoda(Guid id)
        {
            try
            {
                var result = await _service.GetByIdTipoPoda(id);
                return Ok(new DefaultPaginatedResponse(result, new Response(1, "OK!", Array.Empty<object>(), null)));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

        #endregion

        #region TipoPosColheita

        /// <summary>
        /// TipoPosColheita is read-only. Its route prefix differs from PosColheita, so the two
        /// groups never collide even though both have by-id templates.
        /// </summary>
        [HttpGet]
        [Route("api/TipoPosColheita")]
        public async Task<IActionResult> GetAllTipoPosColheita()
        {
            try
            {
                var result = await _service.GetAllTipoPosColheita();
                return Ok(new DefaultPaginatedResponse(result, new Response(1, "OK!", Array.Empty<object>(), null)));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

        [HttpGet]
        [Route("api/TipoPosColheita/{id:Guid}")]
        public async Task<IActionResult> GetByIdTipoPosColheita(Guid id)
        {
            try
            {
                var result = await _service.GetByIdTipoPosColheita(id);
                return Ok(new DefaultPaginatedResponse(result, new Response(1, "OK!", Array.Empty<object>(), null)));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

        #endregion

        #region CafeProcessamento

        /// <summary>
        /// CafeProcessamento offers only reads, with the same envelope as the rest.
        /// </summary>
        [HttpGet]
        [Route("api/CafeProcessamento")]
        public async Task<IActionResult> GetAllCafeProcessamento()
        {
            try
            {
                var result = await _service.GetAllCafeProcessamento();
                return Ok(new DefaultPaginatedResponse(result, new Response(1, "OK!", Array.Empty<object>(), null)));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

        [HttpGet]
        [Route("api/CafeProcessamento/{id:Guid}")]
        public async Task<IActionResult> GetByIdCafeProcessamento(Guid id)
        {
            try
            {
                // The inner catch handles every exception from the service call and returns the
                // same 400 DefaultResponse as the other actions, so callers see identical
                // behaviour for this endpoint.
                try
                {
                    var result = await _service.GetByIdCafeProcessamento(id);
                    return Ok(new DefaultPaginatedResponse(result, new Response(1, "OK!", Array.Empty<object>(), null)));
                }
                catch (Exception e)
                {
                    return BadRequest(new DefaultResponse(e.Message));
                }
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

        #endregion

        #region CafeSecagem

        /// <summary>
        /// CafeSecagem is a read-only pair of list and by-id GETs.
        /// </summary>
        [HttpGet]
        [Route("api/CafeSecagem")]
        public async Task<IActionResult> GetAllCafeSecagem()
        {
            try
            {
                var result = await _service.GetAllCafeSecagem();
                return Ok(new DefaultPaginatedResponse(result, new Response(1, "OK!", Array.Empty<object>(), null)));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

        [HttpGet]
        [Route("api/CafeSecagem/{id:Guid}")]
        public async Task<IActionResult> GetByIdCafeSecagem(Guid id)
        {
            try
            {
                var result = await _service.GetByIdCafeSecagem(id);
                return Ok(new DefaultPaginatedResponse(result, new Response(1, "OK!", Array.Empty<object>(), null)));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

        #endregion

        #region OperacaoAdubacao

        /// <summary>
        /// OperacaoAdubacao is read-only and distinct from the AdubacaoCorrecaoSolo routes below,
        /// which do accept writes.
        /// </summary>
        [HttpGet]
        [Route("api/OperacaoAdubacao")]
        public async Task<IActionResult> GetAllOperacaoAdubacao()
        {
            try
            {
                var result = await _service.GetAllOperacaoAdubacao();
                return Ok(new DefaultPaginatedResponse(result, new Response(1, "OK!", Array.Empty<object>(), null)));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

        [HttpGet]
        [Route("api/OperacaoAdubacao/{id:Guid}")]
        public async Task<IActionResult> GetByIdOperacaoAdubacao(Guid id)
        {
            try
            {
                var result = await _service.GetByIdOperacaoAdubacao(id);
                return Ok(new DefaultPaginatedResponse(result, new Response(1, "OK!", Array.Empty<object>(), null)));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

        #endregion

        #region FinalidadePoda

        /// <summary>
        /// FinalidadePoda is a read-only lookup. Write operations exist only on the Poda routes.
        /// </summary>
        [HttpGet]
        [Route("api/FinalidadePoda")]
        public async Task<IActionResult> GetAllFinalidadePoda()
        {
            try
            {
                var result = await _service.GetAllFinalidadePoda();
                return Ok(new DefaultPaginatedResponse(result, new Response(1, "OK!", Array.Empty<object>(), null)));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

        [HttpGet]
        [Route("api/FinalidadePoda/{id:Guid}")]
        public async Task<IActionResult> GetByIdFinalidadePoda(Guid id)
        {
            try
            {
                var result = await _service.GetByIdFinalidadePoda(id);
                return Ok(new DefaultPaginatedResponse(result, new Response(1, "OK!", Array.Empty<object>(), null)));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

        #endregion

        #region AdubacaoCorrecaoSolo

        /// <summary>
        /// AdubacaoCorrecaoSolo is the first group with full CRUD: list, create, by-id, update,
        /// delete, plus a PorSafra read further down. The literal PorSafra segment cannot be
        /// mistaken for the Guid-constrained id.
        /// </summary>
        [HttpGet]
        [Route("api/AdubacaoCorrecaoSolo")]
        public async Task<IActionResult> GetAllAdubacaoCorrecaoSolo()
        {
            try
            {
                var result = await _service.GetAllAdubacaoCorrecaoSolo();
                return Ok(new DefaultPaginatedResponse(result, new Response(1, "OK!", Array.Empty<object>(), null)));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

        /// <summary>
        /// The same CreateUpdateAdubacaoCorrecaoSolo method serves this POST and the PUT below.
        /// POST performs no check on dto.RowId, so how a body that already carries a RowId is
        /// treated is decided entirely by the service.
        /// </summary>
        [HttpPost]
        [Route("api/AdubacaoCorrecaoSolo")]
        public async Task<IActionResult> CreateAdubacaoCorrecaoSolo([FromBody] AdubacaoCorrecaoSoloReturnDto dto)
        {
            try
            {
                // LoggedInUserId() is evaluated inside the try, so if it throws, the client also
                // gets the 400 message envelope rather than an unhandled error.
                var result = await _service.CreateUpdateAdubacaoCorrecaoSolo(dto, LoggedInUserId());
                return Ok(new DefaultPaginatedResponse(result, new Response(1, "OK!", Array.Empty<object>(), null)));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

        [HttpGet]
        [Route("api/AdubacaoCorrecaoSolo/{id:Guid}")]
        public async Task<IActionResult> GetByIdAdubacaoCorrecaoSolo(Guid id)
        {
            try
            {
                var result = await _service.GetByIdAdubacaoCorrecaoSolo(id);
                return Ok(new DefaultPaginatedResponse(result, new Response(1, "OK!", Array.Empty<object>(), null)));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

        /// <summary>
        /// PUT takes the record id twice, from the route and from dto.RowId, and the two must agree
        /// before anything is written.
        /// </summary>
        [HttpPut]
        [Route("api/AdubacaoCorrecaoSolo/{id:Guid}")]
        public async Task<IActionResult> UpdateAdubacaoCorrecaoSolo([FromBody] AdubacaoCorrecaoSoloReturnDto dto, [FromRoute] Guid id)
        {
            try
            {
                // The comparison runs before the service call, so a mismatch changes nothing. For
                // example, PUT api/AdubacaoCorrecaoSolo/A with RowId B returns 400 and the service
                // is never reached. If the body were null, reading RowId would throw, and the
                // catch would turn that into a 400 as well.
                if (id != dto.RowId)
                {
                    // This Portuguese message is repeated verbatim in every update action, so a
                    // client matching on it gets the same text from all of them.
                    return BadRequest(new DefaultResponse("O Id informado não corresponde ao Id do corpo da requisição."));
                }

                var result = await _service.CreateUpdateAdubacaoCorrecaoSolo(dto, LoggedInUserId());
                return Ok(new DefaultPaginatedResponse(result, new Response(1, "OK!", Array.Empty<object>(), null)));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

        /// <summary>
        /// DELETE shares its template with GET and PUT. Attribute routing tells them apart by HTTP
        /// verb alone.
        /// </summary>
        [HttpDelete]
        [Route("api/AdubacaoCorrecaoSolo/{id:Guid}")]
        public async Task<IActionResult> DeleteByIdAdubacaoCorrecaoSolo(Guid id)
        {
            try
            {
                // The delete call is awaited only for completion. Its outcome is not inspected, so
                // success is assumed whenever no exception is thrown.
                await _service.DeleteByIdAdubacaoCorrecaoSolo(id, LoggedInUserId());
                // The payload is the literal 1, not data from the service, and the message differs
                // from the "OK!" used elsewhere. Clients should treat any 200 from this route as a
                // confirmed delete.
                return Ok(new DefaultPaginatedResponse(1, new Response(1, "O registro foi excluído com sucesso!!", Array.Empty<object>(), null)));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

        #endregion

        #region ErvaDaninha

        /// <summary>
        /// Plain reads use the singular prefix ErvaDaninha, while writes and the PorSafra read use
        /// ErvasDaninhas further down. Clients must use both prefixes.
        /// </summary>
        [HttpGet]
        [Route("api/ErvaDaninha")]
        public async Task<IActionResult> GetAllErvaDaninha()
        {
            try
            {
                var result = await _service.GetAllErvaDaninha();
                return Ok(new DefaultPaginatedResponse(result, new Response(1, "OK!", Array.Empty<object>(), null)));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

        [HttpGet]
        [Route("api/ErvaDaninha/{id:Guid}")]
        public async Task<IActionResult> GetByIdErvaDaninha(Guid id)
        {
            try
            {
                var result = await _service.GetByIdErvaDaninha(id);
                return Ok(new DefaultPaginatedResponse(result, new Response(1, "OK!", Array.Empty<object>(), null)));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

        #endregion

        #region PragaDoenca

        /// <summary>
        /// Plain reads use PragaDoenca, while create, update, delete and the PorSafra read are
        /// under PragasDoencas. A POST to api/PragaDoenca matches no action here.
        /// </summary>
        [HttpGet]
        [Route("api/PragaDoenca")]
        public async Task<IActionResult> GetAllPragaDoenca()
        {
            try
            {
                var result = await _service.GetAllPragaDoenca();
                return Ok(new DefaultPaginatedResponse(result, new Response(1, "OK!", Array.Empty<object>(), null)));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

        [HttpGet]
        [Route("api/PragaDoenca/{id:Guid}")]
        public async Task<IActionResult> GetByIdPragaDoenca(Guid id)
        {
            try
            {
                var result = await _service.GetByIdPragaDoenca(id);
                return Ok(new DefaultPaginatedResponse(result, new Response(1, "OK!", Array.Empty<object>(), null)));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

        #endregion

        #region Irrigacao

        /// <summary>
        /// Irrigacao has full CRUD with the same create-or-update sharing as AdubacaoCorrecaoSolo.
        /// </summary>
        [HttpGet]
        [Route("api/Irrigacao")]
        public async Task<IActionResult> GetAllIrrigacao()
        {
            try
            {
                var result = await _service.GetAllIrrigacao();
                return Ok(new DefaultPaginatedResponse(result, new Response(1, "OK!", Array.Empty<object>(), null)));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

        /// <summary>
        /// POST skips the RowId check, so the body decides what CreateUpdateIrrigacao receives.
        /// </summary>
        [HttpPost]
        [Route("api/Irrigacao")]
        public async Task<IActionResult> CreateIrrigacao([FromBody] IrrigacaoReturnDto dto)
        {
            try
            {
                var result = await _service.CreateUpdateIrrigacao(dto, LoggedInUserId());
                return Ok(new DefaultPaginatedResponse(result, new Response(1, "OK!", Array.Empty<object>(), null)));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

        [HttpGet]
        [Route("api/Irrigacao/{id:Guid}")]
        public async Task<IActionResult> GetByIdIrrigacao(Guid id)
        {
            try
            {
                var result = await _service.GetByIdIrrigacao(id);
                return Ok(new DefaultPaginatedResponse(result, new Response(1, "OK!", Array.Empty<object>(), null)));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

        [HttpPut]
        [Route("api/Irrigacao/{id:Guid}")]
        public async Task<IActionResult> UpdateIrrigacao([FromBody] IrrigacaoReturnDto dto, [FromRoute] Guid id)
        {
            try
            {
                // Route id and body RowId must match. On a mismatch the request stops here with
                // 400 and no write happens.
                if (id != dto.RowId)
                {
                    return BadRequest(new DefaultResponse("O Id informado não corresponde ao Id do corpo da requisição."));
                }

                var result = await _service.CreateUpdateIrrigacao(dto, LoggedInUserId());
                return Ok(new DefaultPaginatedResponse(result, new Response(1, "OK!", Array.Empty<object>(), null)));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

        [HttpDelete]
        [Route("api/Irrigacao/{id:Guid}")]
        public async Task<IActionResult> DeleteByIdIrrigacao(Guid id)
        {
            try
            {
                // No return value is read from the delete, and the fixed success envelope with
                // payload 1 follows any call that does not throw.
                await _service.DeleteByIdIrrigacao(id, LoggedInUserId());
                return Ok(new DefaultPaginatedResponse(1, new Response(1, "O registro foi excluído com sucesso!!", Array.Empty<object>(), null)));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

        #endregion

        #region Poda

        /// <summary>
        /// Poda has full CRUD. Its delete is declared before its update, which makes no difference
        /// because attribute routes are matched by template and verb, not by declaration order.
        /// </summary>
        [HttpGet]
        [Route("api/Poda")]
        public async Task<IActionResult> GetAllPoda()
        {
            try
            {
                var result = await _service.GetAllPoda();
                return Ok(new DefaultPaginatedResponse(result, new Response(1, "OK!", Array.Empty<object>(), null)));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

        [HttpPost]
        [Route("api/Poda")]
        public async Task<IActionResult> CreatePoda([FromBody] PodaReturnDto dto)
        {
            try
            {
                // CreateUpdatePoda is shared with UpdatePoda below. Only the PUT path guards the
                // id.
                var result = await _service.CreateUpdatePoda(dto, LoggedInUserId());
                return Ok(new DefaultPaginatedResponse(result, new Response(1, "OK!", Array.Empty<object>(), null)));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

        [HttpGet]
        [Route("api/Poda/{id:Guid}")]
        public async Task<IActionResult> GetByIdPoda(Guid id)
        {
            try
            {
                var result = await _service.GetByIdPoda(id);
                return Ok(new DefaultPaginatedResponse(result, new Response(1, "OK!", Array.Empty<object>(), null)));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

        /// <summary>
        /// A DELETE for an id the service does not know still returns the success envelope, unless
        /// the service throws.
        /// </summary>
        [HttpDelete]
        [Route("api/Poda/{id:Guid}")]
        public async Task<IActionResult> DeleteByIdPoda(Guid id)
        {
            try
            {
                await _service.DeleteByIdPoda(id, LoggedInUserId());
                return Ok(new DefaultPaginatedResponse(1, new Response(1, "O registro foi excluído com sucesso!!", Array.Empty<object>(), null)));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

        [HttpPut]
        [Route("api/Poda/{id:Guid}")]
        public async Task<IActionResult> UpdatePoda([FromBody] PodaReturnDto dto, [FromRoute] Guid id)
        {
            try
            {
                // This guard keeps PUT api/Poda/X from rewriting a different record named in the
                // body.
                if (id != dto.RowId)
                {
                    return BadRequest(new DefaultResponse("O Id informado não corresponde ao Id do corpo da requisição."));
                }

                var result = await _service.CreateUpdatePoda(dto, LoggedInUserId());
                return Ok(new DefaultPaginatedResponse(result, new Response(1, "OK!", Array.Empty<object>(), null)));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

        #endregion

        #region Colheita

        /// <summary>
        /// Colheita has full CRUD with the shared CreateUpdateColheita method for POST and PUT.
        /// </summary>
        [HttpGet]
        [Route("api/Colheita")]
        public async Task<IActionResult> GetAllColheita()
        {
            try
            {
                var result = await _service.GetAllColheita();
                return Ok(new DefaultPaginatedResponse(result, new Response(1, "OK!", Array.Empty<object>(), null)));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

        [HttpPost]
        [Route("api/Colheita")]
        public async Task<IActionResult> CreateColheita([FromBody] ColheitaReturnDto dto)
        {
            try
            {
                var result = await _service.CreateUpdateColheita(dto, LoggedInUserId());
                return Ok(new DefaultPaginatedResponse(result, new Response(1, "OK!", Array.Empty<object>(), null)));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

        [HttpGet]
        [Route("api/Colheita/{id:Guid}")]
        public async Task<IActionResult> GetByIdColheita(Guid id)
        {
            try
            {
                var result = await _service.GetByIdColheita(id);
                return Ok(new DefaultPaginatedResponse(result, new Response(1, "OK!", Array.Empty<object>(), null)));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

        [HttpPut]
        [Route("api/Colheita/{id:Guid}")]
        public async Task<IActionResult> UpdateColheita([FromBody] ColheitaReturnDto dto, [FromRoute] Guid id)
        {
            try
            {
                // The route id must equal dto.RowId, and the check precedes the call to
                // CreateUpdateColheita.
                if (id != dto.RowId)
                {
                    return BadRequest(new DefaultResponse("O Id informado não corresponde ao Id do corpo da requisição."));
                }

                var result = await _service.CreateUpdateColheita(dto, LoggedInUserId());
                return Ok(new DefaultPaginatedResponse(result, new Response(1, "OK!", Array.Empty<object>(), null)));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

        [HttpDelete]
        [Route("api/Colheita/{id:Guid}")]
        public async Task<IActionResult> DeleteByIdColheita(Guid id)
        {
            try
            {
                // The deletion receives LoggedInUserId() alongside the id, as every delete here
                // does.
                await _service.DeleteByIdColheita(id, LoggedInUserId());
                return Ok(new DefaultPaginatedResponse(1, new Response(1, "O registro foi excluído com sucesso!!", Array.Empty<object>(), null)));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

        #endregion

        #region PosColheita

        /// <summary>
        /// PosColheita has full CRUD and is distinct from the read-only TipoPosColheita lookup.
        /// </summary>
        [HttpGet]
        [Route("api/PosColheita")]
        public async Task<IActionResult> GetAllPosColheita()
        {
            try
            {
                var result = await _service.GetAllPosColheita();
                return Ok(new DefaultPaginatedResponse(result, new Response(1, "OK!", Array.Empty<object>(), null)));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

        [HttpPost]
        [Route("api/PosColheita")]
        public async Task<IActionResult> CreatePosColheita([FromBody] PosColheitaReturnDto dto)
        {
            try
            {
                var result = await _service.CreateUpdatePosColheita(dto, LoggedInUserId());
                return Ok(new DefaultPaginatedResponse(result, new Response(1, "OK!", Array.Empty<object>(), null)));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

        [HttpGet]
        [Route("api/PosColheita/{id:Guid}")]
        public async Task<IActionResult> GetByIdPosColheita(Guid id)
        {
            try
            {
                var result = await _service.GetByIdPosColheita(id);
                return Ok(new DefaultPaginatedResponse(result, new Response(1, "OK!", Array.Empty<object>(), null)));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

        [HttpPut]
        [Route("api/PosColheita/{id:Guid}")]
        public async Task<IActionResult> UpdatePosColheita([FromBody] PosColheitaReturnDto dto, [FromRoute] Guid id)
        {
            try
            {
                // A mismatched id is rejected before CreateUpdatePosColheita runs.
                if (id != dto.RowId)
                {
                    return BadRequest(new DefaultResponse("O Id informado não corresponde ao Id do corpo da requisição."));
                }

                var result = await _service.CreateUpdatePosColheita(dto, LoggedInUserId());
                return Ok(new DefaultPaginatedResponse(result, new Response(1, "OK!", Array.Empty<object>(), null)));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

        [HttpDelete]
        [Route("api/PosColheita/{id:Guid}")]
        public async Task<IActionResult> DeleteByIdPosColheita(Guid id)
        {
            try
            {
                await _service.DeleteByIdPosColheita(id, LoggedInUserId());
                return Ok(new DefaultPaginatedResponse(1, new Response(1, "O registro foi excluído com sucesso!!", Array.Empty<object>(), null)));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

        #endregion

        #region Producao

        /// <summary>
        /// Producao has full CRUD with the same shape as the other write-enabled groups.
        /// </summary>
        [HttpGet]
        [Route("api/Producao")]
        public async Task<IActionResult> GetAllProducao()
        {
            try
            {
                var result = await _service.GetAllProducao();
                return Ok(new DefaultPaginatedResponse(result, new Response(1, "OK!", Array.Empty<object>(), null)));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

        [HttpPost]
        [Route("api/Producao")]
        public async Task<IActionResult> CreateProducao([FromBody] ProducaoReturnDto dto)
        {
            try
            {
                var result = await _service.CreateUpdateProducao(dto, LoggedInUserId());
                return Ok(new DefaultPaginatedResponse(result, new Response(1, "OK!", Array.Empty<object>(), null)));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

        [HttpGet]
        [Route("api/Producao/{id:Guid}")]
        public async Task<IActionResult> GetByIdProducao(Guid id)
        {
            try
            {
                var result = await _service.GetByIdProducao(id);
                return Ok(new DefaultPaginatedResponse(result, new Response(1, "OK!", Array.Empty<object>(), null)));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

        [HttpPut]
        [Route("api/Producao/{id:Guid}")]
        public async Task<IActionResult> UpdateProducao([FromBody] ProducaoReturnDto dto, [FromRoute] Guid id)
        {
            try
            {
                // The route id and body RowId must agree, otherwise 400 is returned and nothing is
                // persisted.
                if (id != dto.RowId)
                {
                    return BadRequest(new DefaultResponse("O Id informado não corresponde ao Id do corpo da requisição."));
                }

                var result = await _service.CreateUpdateProducao(dto, LoggedInUserId());
                return Ok(new DefaultPaginatedResponse(result, new Response(1, "OK!", Array.Empty<object>(), null)));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

        [HttpDelete]
        [Route("api/Producao/{id:Guid}")]
        public async Task<IActionResult> DeleteByIdProducao(Guid id)
        {
            try
            {
                await _service.DeleteByIdProducao(id, LoggedInUserId());
                return Ok(new DefaultPaginatedResponse(1, new Response(1, "O registro foi excluído com sucesso!!", Array.Empty<object>(), null)));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

        #endregion

        #region Rendimento

        /// <summary>
        /// Rendimento has full CRUD with the shared CreateUpdateRendimento method for POST and PUT.
        /// </summary>
        [HttpGet]
        [Route("api/Rendimento")]
        public async Task<IActionResult> GetAllRendimento()
        {
            try
            {
                var result = await _service.GetAllRendimento();
                return Ok(new DefaultPaginatedResponse(result, new Response(1, "OK!", Array.Empty<object>(), null)));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

        [HttpPost]
        [Route("api/Rendimento")]
        public async Task<IActionResult> CreateRendimento([FromBody] RendimentoReturnDto dto)
        {
            try
            {
                var result = await _service.CreateUpdateRendimento(dto, LoggedInUserId());
                return Ok(new DefaultPaginatedResponse(result, new Response(1, "OK!", Array.Empty<object>(), null)));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

        [HttpGet]
        [Route("api/Rendimento/{id:Guid}")]
        public async Task<IActionResult> GetByIdRendimento(Guid id)
        {
            try
            {
                var result = await _service.GetByIdRendimento(id);
                return Ok(new DefaultPaginatedResponse(result, new Response(1, "OK!", Array.Empty<object>(), null)));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

        [HttpPut]
        [Route("api/Rendimento/{id:Guid}")]
        public async Task<IActionResult> UpdateRendimento([FromBody] RendimentoReturnDto dto, [FromRoute] Guid id)
        {
            try
            {
                // A mismatched id stops the update before the service call.
                if (id != dto.RowId)
                {
                    return BadRequest(new DefaultResponse("O Id informado não corresponde ao Id do corpo da requisição."));
                }

                var result = await _service.CreateUpdateRendimento(dto, LoggedInUserId());
                return Ok(new DefaultPaginatedResponse(result, new Response(1, "OK!", Array.Empty<object>(), null)));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

        [HttpDelete]
        [Route("api/Rendimento/{id:Guid}")]
        public async Task<IActionResult> DeleteByIdRendimento(Guid id)
        {
            try
            {
                await _service.DeleteByIdRendimento(id, LoggedInUserId());
                return Ok(new DefaultPaginatedResponse(1, new Response(1, "O registro foi excluído com sucesso!!", Array.Empty<object>(), null)));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

        #endregion

        #region Comercializacao

        /// <summary>
        /// Comercializacao exposes only reads. No create, update or delete route exists for it in
        /// this controller.
        /// </summary>
        [HttpGet]
        [Route("api/Comercializacao")]
        public async Task<IActionResult> GetAllComercializacao()
        {
            try
            {
                var result = await _service.GetAllComercializacao();
                return Ok(new DefaultPaginatedResponse(result, new Response(1, "OK!", Array.Empty<object>(), null)));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

        [HttpGet]
        [Route("api/Comercializacao/{id:Guid}")]
        public async Task<IActionResult> GetByIdComercializacao(Guid id)
        {
            try
            {
                var result = await _service.GetByIdComercializacao(id);
                return Ok(new DefaultPaginatedResponse(result, new Response(1, "OK!", Array.Empty<object>(), null)));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

        #endregion

        #region AdubacaoCorrecaoSolo - por safra

        /// <summary>
        /// PorSafra reads take a GUID in the route and, unlike the plain list reads, also pass
        /// values from the base class.
        /// </summary>
        [HttpGet]
        [Route("api/AdubacaoCorrecaoSolo/PorSafra/{id:Guid}")]
        public async Task<IActionResult> GetAdubacaoCorrecaoSoloPorSafra(Guid id)
        {
            try
            {
                // The arguments go in this order: route id, GetIdPropriedade(), LoggedInUserId().
                // C# evaluates them left to right, inside the try, so a failure in either helper
                // produces the usual 400 envelope.
                var result = await _service.GetAdubacaoCorrecaoSoloPorSafra(id, GetIdPropriedade(), LoggedInUserId());
                return Ok(new DefaultPaginatedResponse(result, new Response(1, "OK!", Array.Empty<object>(), null)));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

        #endregion

        #region PragaDoenca - por safra

        /// <summary>
        /// The plural PragasDoencas prefix is used here, not the PragaDoenca prefix of the plain
        /// reads above.
        /// </summary>
        [HttpGet]
        [Route("api/PragasDoencas/PorSafra/{id:Guid}")]
        public async Task<IActionResult> GetPragasDoencasPorSafra(Guid id)
        {
            try
            {
                // The same three-argument pattern as the other PorSafra reads.
                var result = await _service.GetPragasDoencasPorSafra(id, GetIdPropriedade(), LoggedInUserId());
                return Ok(new DefaultPaginatedResponse(result, new Response(1, "OK!", Array.Empty<object>(), null)));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

        /// <summary>
        /// This POST and the PUT below both call CreatePragasDoencas, the only write group whose
        /// service method is named Create rather than CreateUpdate.
        /// </summary>
        [HttpPost]
        [Route("api/PragasDoencas")]
        public async Task<IActionResult> CreatePragasDoencas([FromBody] PragaDoencaReturnDto dto)
        {
            try
            {
                var result = await _service.CreatePragasDoencas(dto, LoggedInUserId());
                return Ok(new DefaultPaginatedResponse(result, new Response(1, "OK!", Array.Empty<object>(), null)));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

        [HttpPut]
        [Route("api/PragasDoencas/{id:Guid}")]
        public async Task<IActionResult> UpdatePragasDoencas([FromBody] PragaDoencaReturnDto dto, [FromRoute] Guid id)
        {
            try
            {
                // The id check guards CreatePragasDoencas in the same way the other updates guard
                // their CreateUpdate calls.
                if (id != dto.RowId)
                {
                    return BadRequest(new DefaultResponse("O Id informado não corresponde ao Id do corpo da requisição."));
                }

                // Here the update path reuses CreatePragasDoencas with the id-checked body, so the
                // service itself must tell insert from update.
                var result = await _service.CreatePragasDoencas(dto, LoggedInUserId());
                return Ok(new DefaultPaginatedResponse(result, new Response(1, "OK!", Array.Empty<object>(), null)));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

        [HttpDelete]
        [Route("api/PragasDoencas/{id:Guid}")]
        public async Task<IActionResult> DeleteByIdPragasDoencas(Guid id)
        {
            try
            {
                // The delete uses the plural prefix as well, so it pairs with the create and
                // update routes, not with GET api/PragaDoenca.
                await _service.DeleteByIdPragasDoencas(id, LoggedInUserId());
                return Ok(new DefaultPaginatedResponse(1, new Response(1, "O registro foi excluído com sucesso!!", Array.Empty<object>(), null)));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

        #endregion

        #region ErvaDaninha - por safra

        /// <summary>
        /// ErvasDaninhas is the plural prefix shared by this PorSafra read and the three write
        /// routes below.
        /// </summary>
        [HttpGet]
        [Route("api/ErvasDaninhas/PorSafra/{id:Guid}")]
        public async Task<IActionResult> GetErvasDaninhasPorSafra(Guid id)
        {
            try
            {
                var result = await _service.GetErvasDaninhasPorSafra(id, GetIdPropriedade(), LoggedInUserId());
                return Ok(new DefaultPaginatedResponse(result, new Response(1, "OK!", Array.Empty<object>(), null)));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

        [HttpPost]
        [Route("api/ErvasDaninhas")]
        public async Task<IActionResult> CreateErvasDaninhas([FromBody] ErvaDaninhaReturnDto dto)
        {
            try
            {
                // CreateUpdateErvasDaninhas serves both POST and PUT, and POST does not check
                // RowId.
                var result = await _service.CreateUpdateErvasDaninhas(dto, LoggedInUserId());
                return Ok(new DefaultPaginatedResponse(result, new Response(1, "OK!", Array.Empty<object>(), null)));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

        [HttpDelete]
        [Route("api/ErvasDaninhas/{id:Guid}")]
        public async Task<IActionResult> DeleteByIdErvasDaninhas(Guid id)
        {
            try
            {
                // Success returns the fixed envelope with payload 1, whatever the service did,
                // provided it did not throw.
                await _service.DeleteByIdErvasDaninhas(id, LoggedInUserId());
                return Ok(new DefaultPaginatedResponse(1, new Response(1, "O registro foi excluído com sucesso!!", Array.Empty<object>(), null)));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

        [HttpPut]
        [Route("api/ErvasDaninhas/{id:Guid}")]
        public async Task<IActionResult> UpdateErvasDaninhas([FromBody] ErvaDaninhaReturnDto dto, [FromRoute] Guid id)
        {
            try
            {
                // The route id must match dto.RowId before CreateUpdateErvasDaninhas is called.
                if (id != dto.RowId)
                {
                    return BadRequest(new DefaultResponse("O Id informado não corresponde ao Id do corpo da requisição."));
                }

                var result = await _service.CreateUpdateErvasDaninhas(dto, LoggedInUserId());
                return Ok(new DefaultPaginatedResponse(result, new Response(1, "OK!", Array.Empty<object>(), null)));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

        #endregion

        #region Poda/Irrigacao/Producao/Colheita/POSColheita/Rendimento - por safra

        /// <summary>
        /// Each PorSafra read in this region adds the literal PorSafra segment to its group's
        /// prefix, so it never overlaps the Guid-constrained by-id route of the same group.
        /// </summary>
        [HttpGet]
        [Route("api/Poda/PorSafra/{id:Guid}")]
        public async Task<IActionResult> GetPodaPorSafra(Guid id)
        {
            try
            {
                // Like every PorSafra read, this passes the route id first, then
                // GetIdPropriedade() and LoggedInUserId().
                var result = await _service.GetPodaPorSafra(id, GetIdPropriedade(), LoggedInUserId());
                return Ok(new DefaultPaginatedResponse(result, new Response(1, "OK!", Array.Empty<object>(), null)));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

        [HttpGet]
        [Route("api/Irrigacao/PorSafra/{id:Guid}")]
        public async Task<IActionResult> GetIrrigacaoPorSafra(Guid id)
        {
            try
            {
                // Same argument order as the other PorSafra reads, routed under the Irrigacao
                // prefix.
                var result = await _service.GetIrrigacaoPorSafra(id, GetIdPropriedade(), LoggedInUserId());
                return Ok(new DefaultPaginatedResponse(result, new Response(1, "OK!", Array.Empty<object>(), null)));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

        [HttpGet]
        [Route("api/Producao/PorSafra/{id:Guid}")]
        public async Task<IActionResult> GetProducaoPorSafra(Guid id)
        {
            try
            {
                // The Producao PorSafra read follows the identical three-argument pattern.
                var result = await _service.GetProducaoPorSafra(id, GetIdPropriedade(), LoggedInUserId());
                return Ok(new DefaultPaginatedResponse(result, new Response(1, "OK!", Array.Empty<object>(), null)));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

        [HttpGet]
        [Route("api/Colheita/PorSafra/{id:Guid}")]
        public async Task<IActionResult> GetColheitaPorSafra(Guid id)
        {
            try
            {
                // The Colheita PorSafra read follows the same pattern, and the result is wrapped
                // without change.
                var result = await _service.GetColheitaPorSafra(id, GetIdPropriedade(), LoggedInUserId());
                return Ok(new DefaultPaginatedResponse(result, new Response(1, "OK!", Array.Empty<object>(), null)));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

        [HttpGet]
        [Route("api/PosColheita/PorSafra/{id:Guid}")]
        public async Task<IActionResult> GetPosColheitaPorSafra(Guid id)
        {
            try
            {
                // The PosColheita PorSafra read is the same, and an exception from the service
                // becomes a 400 message.
                var result = await _service.GetPosColheitaPorSafra(id, GetIdPropriedade(), LoggedInUserId());
                return Ok(new DefaultPaginatedResponse(result, new Response(1, "OK!", Array.Empty<object>(), null)));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

        [HttpGet]
        [Route("api/Rendimento/PorSafra/{id:Guid}")]
        public async Task<IActionResult> GetRendimentoPorSafra(Guid id)
        {
            try
            {
                // The Rendimento PorSafra read is the last of the group. It uses the same
                // arguments and the same envelope as the others.
                var result = await _service.GetRendimentoPorSafra(id, GetIdPropriedade(), LoggedInUserId());
                return Ok(new DefaultPaginatedResponse(result, new Response(1, "OK!", Array.Empty<object>(), null)));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

        #endregion
    }
}
