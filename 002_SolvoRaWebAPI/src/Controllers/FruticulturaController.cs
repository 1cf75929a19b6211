/*
 * Exposes HTTP endpoints for fruit-growing records by passing each request to one injected
 * IFruticulturaService and wrapping whatever it returns. Lookup kinds such as pests, pruning
 * types, inputs, processes and methods get read endpoints, and a few of them also accept POST.
 * Soil correction, harvest, pest control, weed control, pruning and irrigation records get create,
 * read, update and delete. Some lists and queries are limited to the current property through
 * GetIdPropriedade(), and every write passes LoggedInUserId(). Every action has the same shape:
 * call the service, answer 200 with a DefaultResponse, or turn any exception into 400 carrying the
 * exception message.
 */
using SolvoRa.Application.Dtos.Fruticultura;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities;
using SolvoRa.Domain.Enumerators;
using SolvoRa.WebAPI.Responses;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using System.ComponentModel.DataAnnotations;
using Swashbuckle.AspNetCore.Annotations;

namespace SolvoRa.WebAPI.Controllers
{
    /// <summary>
    /// With [ApiController], the framework checks model binding before an action runs. A route
    /// value or [FromBody] body that fails to bind gets an automatic 400 reply, so those failures
    /// never reach the try/catch blocks below. The attribute also requires attribute routing, which
    /// is why every action declares its own [Route] path.
    /// </summary>
    [ApiController]
    [SwaggerTag("Operações de Fruticultura")]
    public class FruticulturaController : ApiBaseController
    {
        /// <summary>
        /// The injected service is the only state the controller holds. It is assigned once in the
        /// constructor, and each action gives all data access and business rules to it.
        /// </summary>
        private readonly IFruticulturaService _service;

        // Construtor
        public FruticulturaController(IFruticulturaService service)
        {
            _service = service;
        }

        /// <summary>
        /// Obtém todos os registros de Frut Praga.
        /// </summary>
        [HttpGet()]
        [Route("api/FrutPraga")]
        public async Task<IActionResult> GetAllFrutPraga()
        {
            // The try covers the whole service call. Any exception thrown while the request is
            // served, whatever its type, ends in the catch below instead of the framework's error
            // pipeline.
            try
            {
                var response = await _service.GetAllFrutPraga();
                // The payload is wrapped in DefaultResponse together with a Response built from
                // code 1 and the text "OK!". Every successful read, create and update in this
                // controller replies with that same pair.
                return Ok(new DefaultResponse(response, new Response(1, "OK!")));
            }
            catch (Exception e)
            {
                // Whatever the exception type, the action answers 400 with only e.Message. No
                // action here produces any status other than 200 or 400 by itself.
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

		/// <summary>
		/// Busca entidade Frut Praga por Id
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		[HttpGet()]
        [Route("api/FrutPraga/{id:Guid}")]
        public async Task<IActionResult> GetByIdFrutPraga(Guid id)
        {
            try
            {
                // Only the route id reaches the service. The {id:Guid} constraint means a segment
                // that is not a Guid does not match this action at all, so such requests never
                // arrive here.
                var response = await _service.GetByIdFrutPraga(id);
                return Ok(new DefaultResponse(response, new Response(1, "OK!")));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

        /// <summary>
        /// Obtém todos os registros de Frut Finalidade Poda.
        /// </summary>
        [HttpGet()]
        [Route("api/FrutFinalidadePoda")]
        public async Task<IActionResult> GetAllFrutFinalidadePoda()
        {
            try
            {
                // Lookup list with no property id, so every caller gets the same set back from the
                // service.
                var response = await _service.GetAllFrutFinalidadePoda();
                return Ok(new DefaultResponse(response, new Response(1, "OK!")));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }
		/// <summary>
		/// Método para criar um novo registro
		/// </summary>
		/// <param name="dto"></param>
		/// <returns></returns>
		[HttpPost()]
        [Route("api/FrutFinalidadePoda")]
        public async Task<IActionResult> CreateFrutFinalidadePoda([FromBody] FrutFinalidadePodaReturnDto dto)
        {
            try
            {
                // The create action takes FrutFinalidadePodaReturnDto as its input shape and
                // passes it on with the caller's id from LoggedInUserId(). Nothing is checked here
                // before the service call.
                var response = await _service.CreateFrutFinalidadePoda(dto, LoggedInUserId());
                return Ok(new DefaultResponse(response, new Response(1, "OK!")));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

		/// <summary>
		/// Busca entidade Frut Finalidade Poda por Id
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		[HttpGet()]
        [Route("api/FrutFinalidadePoda/{id:Guid}")]
        public async Task<IActionResult> GetByIdFrutFinalidadePoda(Guid id)
        {
            try
            {
                // Read by id for the pruning-purpose lookup, routed through the same try/catch
                // pattern. A Guid that binds but names no record gets whatever the service returns
                // or throws.
                var response = await _service.GetByIdFrutFinalidadePoda(id);
                return Ok(new DefaultResponse(response, new Response(1, "OK!")));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }
        /// <summary>
        /// Obtém todos os registros de Frut Tipo Poda.
        /// </summary>
        [HttpGet()]
        [Route("api/FrutTipoPoda")]
        public async Task<IActionResult> GetAllFrutTipoPoda()
        {
            try
            {
                // Pruning types are read-only here: this list and the by-id read below are the
                // only routes for them.
                var response = await _service.GetAllFrutTipoPoda();
                return Ok(new DefaultResponse(response, new Response(1, "OK!")));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

		/// <summary>
		/// Busca entidade Frut Tipo Poda por Id
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		[HttpGet()]
        [Route("api/FrutTipoPoda/{id:Guid}")]
        public async Task<IActionResult> GetByIdFrutTipoPoda(Guid id)
        {
            try
            {
                var response = await _service.GetByIdFrutTipoPoda(id);
                // The service result is sent back as-is inside DefaultResponse; no mapping happens
                // in the controller.
                return Ok(new DefaultResponse(response, new Response(1, "OK!")));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }


        /// <summary>
        /// Obtém todos os registros de Frut Insumo.
        /// </summary>
        [HttpGet()]
        [Route("api/FrutInsumo")]
        public async Task<IActionResult> GetAllFrutInsumo()
        {
            try
            {
                // List of inputs with no property filter. It shares the path api/FrutInsumo with
                // the POST below, and the HTTP verb picks the action.
                var response = await _service.GetAllFrutInsumo();
                return Ok(new DefaultResponse(response, new Response(1, "OK!")));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

		/// <summary>
		/// Método para criar um novo registro
		/// </summary>
		/// <param name="dto"></param>
		/// <returns></returns>
		[HttpPost()]
        [Route("api/FrutInsumo")]
        public async Task<IActionResult> CreateFrutInsumo([FromBody] FrutInsumoDto dto)
        {
            try
            {
                // The create call takes FrutInsumoDto, a different DTO type from the read side's,
                // plus the logged-in user id, and returns the service's result to the caller.
                var response = await _service.CreateFrutInsumo(dto, LoggedInUserId());
                return Ok(new DefaultResponse(response, new Response(1, "OK!")));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

		/// <summary>
		/// Busca entidade Frut Insumo por Id
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		[HttpGet()]
        [Route("api/FrutInsumo/{id:Guid}")]
        public async Task<IActionResult> GetByIdFrutInsumo(Guid id)
        {
            try
            {
                // By-id read for inputs. Like every by-id read in this controller, it sends no
                // property id, only the route Guid.
                var response = await _service.GetByIdFrutInsumo(id);
                return Ok(new DefaultResponse(response, new Response(1, "OK!")));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }


        /// <summary>
        /// Obtém todos os registros de Frut Processo.
        /// </summary>
        [HttpGet()]
        [Route("api/FrutProcesso")]
        public async Task<IActionResult> GetAllFrutProcesso()
        {
            try
            {
                // List of processes, not scoped to a property.
                var response = await _service.GetAllFrutProcesso();
                return Ok(new DefaultResponse(response, new Response(1, "OK!")));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

		/// <summary>
		/// Método para criar um novo registro
		/// </summary>
		/// <param name="dto"></param>
		/// <returns></returns>
		[HttpPost()]
        [Route("api/FrutProcesso")]
        public async Task<IActionResult> CreateFrutProcesso([FromBody] FrutProcessoDto dto)
        {
            try
            {
                // Creates a process from the body DTO and the logged-in user id. Model-binding
                // errors on the body are answered by [ApiController] before this line runs.
                var response = await _service.CreateFrutProcesso(dto, LoggedInUserId());
                return Ok(new DefaultResponse(response, new Response(1, "OK!")));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

		/// <summary>
		/// Busca entidade Frut Processo por Id
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		[HttpGet()]
        [Route("api/FrutProcesso/{id:Guid}")]
        public async Task<IActionResult> GetByIdFrutProcesso(Guid id)
        {
            try
            {
                // By-id read of a process; an exception here becomes a 400 with its message.
                var response = await _service.GetByIdFrutProcesso(id);
                return Ok(new DefaultResponse(response, new Response(1, "OK!")));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

        /// <summary>
        /// Obtém todos os registros de Frut Metodo.
        /// </summary>
        [HttpGet()]
        [Route("api/FrutMetodo")]
        public async Task<IActionResult> GetAllFrutMetodo()
        {
            try
            {
                // Methods are read-only lookups in this controller: a list and a by-id read, with
                // no write routes.
                var response = await _service.GetAllFrutMetodo();
                return Ok(new DefaultResponse(response, new Response(1, "OK!")));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

		/// <summary>
		/// Busca entidade Frut Metodo por Id
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		[HttpGet()]
        [Route("api/FrutMetodo/{id:Guid}")]
        public async Task<IActionResult> GetByIdFrutMetodo(Guid id)
        {
            try
            {
                // Passes the route Guid straight to the service.
                var response = await _service.GetByIdFrutMetodo(id);
                return Ok(new DefaultResponse(response, new Response(1, "OK!")));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

        /// <summary>
        /// Obtém todos os registros de Frut Operacao Adubacao.
        /// </summary>
        [HttpGet()]
        [Route("api/FrutOperacaoAdubacao")]
        public async Task<IActionResult> GetAllFrutOperacaoAdubacao()
        {
            try
            {
                // Fertilisation operations are another read-only lookup, listed without a property
                // filter.
                var response = await _service.GetAllFrutOperacaoAdubacao();
                return Ok(new DefaultResponse(response, new Response(1, "OK!")));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

		/// <summary>
		/// Busca entidade Frut Operacao Adubacao por Id
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		[HttpGet()]
        [Route("api/FrutOperacaoAdubacao/{id:Guid}")]
        public async Task<IActionResult> GetByIdFrutOperacaoAdubacao(Guid id)
        {
            try
            {
                // By-id read of a fertilisation operation.
                var response = await _service.GetByIdFrutOperacaoAdubacao(id);
                return Ok(new DefaultResponse(response, new Response(1, "OK!")));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

        /// <summary>
        /// Obtém os dados de Frut Adubacao Correcao Solo da Propriedade.
        /// </summary>
        [HttpGet()]
        [Route("api/FrutAdubacaoCorrecaoSolo")]
        public async Task<IActionResult> GetAllFrutAdubacaoCorrecaoSolo()
        {
            try
            {
                // GetIdPropriedade() from the base controller scopes the list to the current
                // property. This is one of the list actions that passes it, unlike the lookup
                // lists above.
                var response = await _service.GetAllFrutAdubacaoCorrecaoSolo(GetIdPropriedade());
                return Ok(new DefaultResponse(response, new Response(1, "OK!")));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

        /// <summary>
        /// Método para criar um novo registro
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        [HttpPost()]
        [Route("api/FrutAdubacaoCorrecaoSolo")]
        public async Task<IActionResult> CreateByIdAdubacaoCorrecaoSolo([FromBody] FrutAdubacaoCorrecaoSoloReturnDto dto)
        {
            try
            {
                // POST and PUT share CreateUpdateFrutAdubacaoCorrecaoSolo. Here the id argument is
                // new Guid(), while the PUT passes the checked route id, and that argument is the
                // only difference between the two calls.
                var response = await _service.CreateUpdateFrutAdubacaoCorrecaoSolo(dto,new Guid() ,LoggedInUserId());
                return Ok(new DefaultResponse(response, new Response(1, "OK!")));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

        /// <summary>
        /// Obtém os dados de Frut Adubacao Correcao Solo pelo Id informado na URI.
        /// </summary>
        [HttpGet()]
        [Route("api/FrutAdubacaoCorrecaoSolo/{id:Guid}")]
        public async Task<IActionResult> GetByIdFrutAdubacaoCorrecaoSolo(Guid id)
        {
            try
            {
                // By-id read of a soil correction record. The property id is not sent, so the read
                // is not limited to the current property by this action.
                var response = await _service.GetByIdFrutAdubacaoCorrecaoSolo(id);
                return Ok(new DefaultResponse(response, new Response(1, "OK!")));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

        /// <summary>
        /// Updates a soil correction record. For example, PUT api/FrutAdubacaoCorrecaoSolo/A with a
        /// body whose RowId is B returns 400 with the mismatch text, and the service is never
        /// called. When both ids match, the shared create/update method runs.
        /// </summary>
        [HttpPut()]
        [Route("api/FrutAdubacaoCorrecaoSolo/{id:Guid}")]
        public async Task<IActionResult> UpdateByIdAdubacaoCorrecaoSolo([FromBody] FrutAdubacaoCorrecaoSoloReturnDto dto, [FromRoute] Guid id)
        {
            try
            {
                // The check runs before any write, so a body cannot change a row other than the
                // one the URL names. The comparison is plain Guid equality.
                if (dto.RowId != id)
                {
                    return BadRequest(new DefaultResponse("O Id informado não corresponde ao Id do corpo da requisição."));
                }

                // Same service method as the POST, now given the verified route id and the
                // caller's user id.
                var response = await _service.CreateUpdateFrutAdubacaoCorrecaoSolo(dto, id, LoggedInUserId());
                return Ok(new DefaultResponse(response, new Response(1, "OK!")));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }
        /// <summary>
        /// Deletes a soil correction record by route id. Only the id and the logged-in user id go
        /// to the service, and the awaited call yields no value to send back.
        /// </summary>
        [HttpDelete()]
        [Route("api/FrutAdubacaoCorrecaoSolo/{id:Guid}")]
        public async Task<IActionResult> DeleteByIdAdubacaoCorrecaoSolo([FromRoute] Guid id)
        {
            try
            {
                await _service.DeleteByIdAdubacaoCorrecaoSolo(id, LoggedInUserId());
                // Success uses DefaultPaginatedResponse with the value 1 and a confirmation text,
                // not DefaultResponse. Delete replies therefore have a different shape from the
                // other successful replies.
                return Ok(new DefaultPaginatedResponse(1, new Response(1, "O registro foi excluído com sucesso!!")));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

        /// <summary>
        /// Obtém os dados de Frut Colheita Producao da Propriedade.
        /// </summary>
        [HttpGet()]
        [Route("api/FrutColheitaProducao")]
        public async Task<IActionResult> GetAllFrutColheitaProducao()
        {
            try
            {
                // Harvest and production list, scoped to the current property through
                // GetIdPropriedade().
                var response = await _service.GetAllFrutColheitaProducao(GetIdPropriedade());
                return Ok(new DefaultResponse(response, new Response(1, "OK!")));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

        /// <summary>
        /// Método para criar um novo registro
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        [HttpPost()]
        [Route("api/FrutColheitaProducao")]
        public async Task<IActionResult> CreateColheitaProducao([FromBody] FrutColheitaProducaoReturnDto dto)
        {
            try
            {
                // Create goes through CreateUpdateColheitaProducao with new Guid() in the id slot,
                // which the PUT fills from the route.
                var response = await _service.CreateUpdateColheitaProducao(dto, new Guid(),LoggedInUserId());
                return Ok(new DefaultResponse(response, new Response(1, "OK!")));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

        /// <summary>
        /// Obtém os dados de Frut Colheita Producao pelo Id informado na URI.
        /// </summary>
        [HttpGet()]
        [Route("api/FrutColheitaProducao/{id:Guid}")]
        public async Task<IActionResult> GetByIdFrutColheitaProducao(Guid id)
        {
            try
            {
                // By-id read of a harvest record, with only the route Guid passed.
                var response = await _service.GetByIdFrutColheitaProducao(id);
                return Ok(new DefaultResponse(response, new Response(1, "OK!")));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

        /// <summary>
        /// Atualizar os dados de Frut Colheita Producao pelo Id informado na URI.
        /// </summary>
        [HttpPut()]
        [Route("api/FrutColheitaProducao/{id:Guid}")]
        public async Task<IActionResult> UpdateByIdColheitaProducao([FromBody] FrutColheitaProducaoReturnDto dto, [FromRoute]Guid id)
        {
            try
            {
                // Route id and body RowId must agree. A mismatch returns 400 before the service is
                // touched, so nothing is written.
                if (dto.RowId != id)
                {
                    return BadRequest(new DefaultResponse("O Id informado não corresponde ao Id do corpo da requisição."));
                }

                // The shared create/update method is called with the matching route id.
                var response = await _service.CreateUpdateColheitaProducao(dto, id, LoggedInUserId());
                return Ok(new DefaultResponse(response, new Response(1, "OK!")));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }
        [HttpDelete()]
        [Route("api/FrutColheitaProducao/{id:Guid}")]
        public async Task<IActionResult> DeleteByIdColheitaProducao([FromRoute] Guid id)
        {
            try
            {
                // Delete sends the route id and the user id. The reply below carries no data from
                // the deleted record.
                await _service.DeleteByIdColheitaProducao(id, LoggedInUserId());
                return Ok(new DefaultPaginatedResponse(1, new Response(1, "O registro foi excluído com sucesso!!")));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }
        /// <summary>
        /// Obtém todos os registros de Frut Controle Praga.
        /// </summary>
        [HttpGet()]
        [Route("api/FrutControlePraga")]
        public async Task<IActionResult> GetAllFrutControlePraga()
        {
            try
            {
                // Unlike the harvest list, this pest-control list passes no property id. The
                // property-scoped view is the by-type query near the end of the controller.
                var response = await _service.GetAllFrutControlePraga();
                return Ok(new DefaultResponse(response, new Response(1, "OK!")));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

        /// <summary>
        /// Método para criar um novo registro
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        [HttpPost()]
        [Route("api/FrutControlePraga")]
        public async Task<IActionResult> CreateByIdControlePraga([FromBody] FrutControlePragaReturnDto dto)
        {
            try
            {
                // POST for pest control calls CreateUpdateByIdControlePraga with new Guid() as the
                // id argument and the body DTO.
                var response = await _service.CreateUpdateByIdControlePraga(dto, new Guid(), LoggedInUserId());
                return Ok(new DefaultResponse(response, new Response(1, "OK!")));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

        /// <summary>
        /// Obtém os dados de Frut Controle Praga pelo Id informado na URI.
        /// </summary>
        [HttpGet()]
        [Route("api/FrutControlePraga/{id:Guid}")]
        public async Task<IActionResult> GetByIdFrutControlePraga(Guid id)
        {
            try
            {
                // By-id read of a pest-control record.
                var response = await _service.GetByIdFrutControlePraga(id);
                return Ok(new DefaultResponse(response, new Response(1, "OK!")));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

        /// <summary>
        /// Atualizar os dados de Frut Controle Praga pelo Id informado na URI.
        /// </summary>
        [HttpPut()]
        [Route("api/FrutControlePraga/{id:Guid}")]
        public async Task<IActionResult> UpdateByIdControlePraga([FromBody] FrutControlePragaReturnDto dto, [FromRoute]Guid id)
        {
            try
            {
                // Guards the PUT: a body RowId different from the route id yields the mismatch
                // message as a 400.
                if (dto.RowId != id)
                {
                    return BadRequest(new DefaultResponse("O Id informado não corresponde ao Id do corpo da requisição."));
                }

                // Same method as the POST, given the checked route id.
                var response = await _service.CreateUpdateByIdControlePraga(dto, id, LoggedInUserId());
                return Ok(new DefaultResponse(response, new Response(1, "OK!")));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }
        [HttpDelete()]
        [Route("api/FrutControlePraga/{id:Guid}")]
        public async Task<IActionResult> DeleteByIdControlePraga([FromRoute] Guid id)
        {
            try
            {
                // Removes a pest-control record by id for the logged-in user. The success reply
                // uses the paginated response shape.
                await _service.DeleteByIdControlePraga(id, LoggedInUserId());
                return Ok(new DefaultPaginatedResponse(1, new Response(1, "O registro foi excluído com sucesso!!")));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

        /// <summary>
        /// Obtém todos os registros de Frut Erva Daninha.
        /// </summary>
        [HttpGet()]
        [Route("api/FrutErvaDaninha")]
        public async Task<IActionResult> GetAllFrutErvaDaninha()
        {
            try
            {
                // Weed-control list, again without a property id, in contrast with its by-type
                // query below.
                var response = await _service.GetAllFrutErvaDaninha();
                return Ok(new DefaultResponse(response, new Response(1, "OK!")));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

        /// <summary>
        /// Método para criar um novo registro
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        [HttpPost()]
        [Route("api/FrutErvaDaninha")]
        public async Task<IActionResult> CreateByIdControleErvasDaninhas([FromBody] FrutErvaDaninhaReturnDto dto)
        {
            try
            {
                // POST for weed control uses the shared create/update method with new Guid() in
                // the id position.
                var response = await _service.CreateUpdateByIdControleErvasDaninhas(dto, new Guid(), LoggedInUserId());
                return Ok(new DefaultResponse(response, new Response(1, "OK!")));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

        /// <summary>
        /// Obtém os dados de Frut Erva Daninha pelo Id informado na URI.
        /// </summary>
        [HttpGet()]
        [Route("api/FrutErvaDaninha/{id:Guid}")]
        public async Task<IActionResult> GetByIdFrutErvaDaninha(Guid id)
        {
            try
            {
                // By-id read of a weed-control record.
                var response = await _service.GetByIdFrutErvaDaninha(id);
                return Ok(new DefaultResponse(response, new Response(1, "OK!")));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

        /// <summary>
        /// Atualizar os dados de Frut Erva Daninha pelo Id informado na URI.
        /// </summary>
        [HttpPut()]
        [Route("api/FrutErvaDaninha/{id:Guid}")]
        public async Task<IActionResult> UpdateByIdControleErvasDaninhas([FromBody] FrutErvaDaninhaReturnDto dto, [FromRoute]Guid id)
        {
            try
            {
                // Rejects a PUT whose body RowId differs from the route id, before any write.
                if (dto.RowId != id)
                {
                    return BadRequest(new DefaultResponse("O Id informado não corresponde ao Id do corpo da requisição."));
                }

                // After the id check, the same create/update method runs with the route id.
                var response = await _service.CreateUpdateByIdControleErvasDaninhas(dto, id, LoggedInUserId());
                return Ok(new DefaultResponse(response, new Response(1, "OK!")));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }
        [HttpDelete()]
        [Route("api/FrutErvaDaninha/{id:Guid}")]
        public async Task<IActionResult> DeleteByIdControleErvasDaninhas([FromRoute] Guid id)
        {
            try
            {
                // Deletes a weed-control record. The service call's result is awaited but not
                // returned.
                await _service.DeleteByIdControleErvasDaninhas(id, LoggedInUserId());
                return Ok(new DefaultPaginatedResponse(1, new Response(1, "O registro foi excluído com sucesso!!")));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

        /// <summary>
        /// Obtém os dados de Frut Poda da Propriedade.
        /// </summary>
        [HttpGet()]
        [Route("api/FrutPoda")]
        public async Task<IActionResult> GetAllFrutPoda()
        {
            try
            {
                // Pruning list, limited to the current property through GetIdPropriedade().
                var response = await _service.GetAllFrutPoda(GetIdPropriedade());
                return Ok(new DefaultResponse(response, new Response(1, "OK!")));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

        /// <summary>
        /// Método para criar um novo registro
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        [HttpPost()]
        [Route("api/FrutPoda")]
        public async Task<IActionResult> CreateByIdFrutPoda([FromBody] FrutPodaReturnDto dto)
        {
            try
            {
                // Pruning create uses CreateUpdateByIdFrutPoda with new Guid() where the PUT
                // passes the route id.
                var response = await _service.CreateUpdateByIdFrutPoda(dto, new Guid(),LoggedInUserId());
                return Ok(new DefaultResponse(response, new Response(1, "OK!")));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

        /// <summary>
        /// Obtém os dados de Frut Poda pelo Id informado na URI.
        /// </summary>
        [HttpGet()]
        [Route("api/FrutPoda/{id:Guid}")]
        public async Task<IActionResult> GetByIdFrutPoda(Guid id)
        {
            try
            {
                // By-id read of a pruning record, with no property id.
                var response = await _service.GetByIdFrutPoda(id);
                return Ok(new DefaultResponse(response, new Response(1, "OK!")));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

        /// <summary>
        /// Atualizar os dados de Frut Poda pelo Id informado na URI.
        /// </summary>
        [HttpPut()]
        [Route("api/FrutPoda/{id:Guid}")]
        public async Task<IActionResult> UpdateByIdFrutPoda([FromBody] FrutPodaReturnDto dto, [FromRoute]Guid id)
        {
            try
            {
                // The route and body ids must match for the pruning update to proceed. Otherwise
                // the reply is 400 with the mismatch text.
                if (dto.RowId != id)
                {
                    return BadRequest(new DefaultResponse("O Id informado não corresponde ao Id do corpo da requisição."));
                }

                // Same pruning create/update method as the POST, now with the verified id.
                var response = await _service.CreateUpdateByIdFrutPoda(dto, id, LoggedInUserId());
                return Ok(new DefaultResponse(response, new Response(1, "OK!")));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }
        [HttpDelete()]
        [Route("api/FrutPoda/{id:Guid}")]
        public async Task<IActionResult> DeleteByIdFrutPoda([FromRoute] Guid id)
        {
            try
            {
                // Deletes a pruning record by route id and user id.
                await _service.DeleteByIdFrutPoda(id, LoggedInUserId());
                return Ok(new DefaultPaginatedResponse(1, new Response(1, "O registro foi excluído com sucesso!!")));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

        /// <summary>
        /// Obtém os dados de Frut Pos Colheita da Propriedade.
        /// </summary>
        [HttpGet()]
        [Route("api/FrutPosColheita")]
        public async Task<IActionResult> GetAllFrutPosColheita()
        {
            try
            {
                // Post-harvest list, limited to the current property. Post-harvest has no POST or
                // DELETE route here, only this list and the update below.
                var response = await _service.GetAllFrutPosColheita(GetIdPropriedade());
                return Ok(new DefaultResponse(response, new Response(1, "OK!")));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

        /// <summary>
        /// Atualizar os dados de Frut Pos Colheita pelo Id informado na URI.
        /// </summary>
        [HttpPut()]
        [Route("api/FrutPosColheita/{id:Guid}")]
        public async Task<IActionResult> UpdateByIdFrutPosColheita([FromBody] FrutPosColheitaReturnDto dto, [FromRoute]Guid id)
        {
            try
            {
                // The usual id check runs first, so a body naming another row is refused with 400.
                if (dto.RowId != id)
                {
                    return BadRequest(new DefaultResponse("O Id informado não corresponde ao Id do corpo da requisição."));
                }

                // Calls a dedicated UpdateByIdFrutPosColheita rather than a shared create/update
                // method. Post-harvest records are only updated through this controller.
                var response = await _service.UpdateByIdFrutPosColheita(dto, id, LoggedInUserId());
                return Ok(new DefaultResponse(response, new Response(1, "OK!")));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }


        /// <summary>
        /// Obtém os dados de Frut Irrigação da Propriedade.
        /// </summary>
        [HttpGet()]
        [Route("api/FrutIrrigacao")]
        public async Task<IActionResult> GetAllFrutIrrigacao()
        {
            try
            {
                // Irrigation list, limited to the current property through GetIdPropriedade().
                var response = await _service.GetAllFrutIrrigacao(GetIdPropriedade());
                return Ok(new DefaultResponse(response, new Response(1, "OK!")));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

        /// <summary>
        /// Método para criar um novo registro
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        [HttpPost()]
        [Route("api/FrutIrrigacao")]
        public async Task<IActionResult> CreateByIdFrutIrrigacao([FromBody] FrutIrrigacaoUpdateDto dto)
        {
            try
            {
                // FrutIrrigacaoUpdateDto serves as the body for both POST and PUT. Here the shared
                // method gets new Guid() as the id argument.
                var response = await _service.CreateUpdateByIdIrrigacao(dto, new Guid(), LoggedInUserId());
                return Ok(new DefaultResponse(response, new Response(1, "OK!")));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

        /// <summary>
        /// Obtém os dados de Frut Irrigação pelo Id informado na URI.
        /// </summary>
        [HttpGet()]
        [Route("api/FrutIrrigacao/{id:Guid}")]
        public async Task<IActionResult> GetByIdFrutIrrigacao(Guid id)
        {
            try
            {
                // By-id read of an irrigation record, with the route Guid only.
                var response = await _service.GetByIdFrutIrrigacao(id);
                return Ok(new DefaultResponse(response, new Response(1, "OK!")));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

        /// <summary>
        /// Atualizar os dados de Frut Irrigação pelo Id informado na URI.
        /// </summary>
        [HttpPut()]
        [Route("api/FrutIrrigacao/{id:Guid}")]
        public async Task<IActionResult> UpdateByIdIrrigacao([FromBody] FrutIrrigacaoUpdateDto dto, [FromRoute]Guid id)
        {
            try
            {
                // Id agreement check: route id and body RowId must be equal, or the action stops
                // with 400.
                if (dto.RowId != id)
                {
                    return BadRequest(new DefaultResponse("O Id informado não corresponde ao Id do corpo da requisição."));
                }

                // Shared irrigation create/update method, given the checked route id.
                var response = await _service.CreateUpdateByIdIrrigacao(dto, id, LoggedInUserId());
                return Ok(new DefaultResponse(response, new Response(1, "OK!")));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }
        [HttpDelete()]
        [Route("api/FrutIrrigacao/{id:Guid}")]
        public async Task<IActionResult> DeleteByIdIrrigacao([FromRoute] Guid id)
        {
            try
            {
                // Deletes an irrigation record by id and reports success in the paginated response
                // shape.
                await _service.DeleteByIdIrrigacao(id, LoggedInUserId());
                return Ok(new DefaultPaginatedResponse(1, new Response(1, "O registro foi excluído com sucesso!!")));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

        /// <summary>
        /// Obtém todos os registros de Frut Insumo Pos Colheita.
        /// </summary>
        [HttpGet()]
        [Route("api/FrutInsumoPosColheita")]
        public async Task<IActionResult> GetAllFrutInsumoPosColheita()
        {
            try
            {
                // Post-harvest inputs are a read-only lookup listed without a property filter.
                var response = await _service.GetAllFrutInsumoPosColheita();
                return Ok(new DefaultResponse(response, new Response(1, "OK!")));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

		/// <summary>
		/// Busca entidade Frut Insumo Pos Colheita por Id
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		[HttpGet()]
        [Route("api/FrutInsumoPosColheita/{id:Guid}")]
        public async Task<IActionResult> GetByIdFrutInsumoPosColheita(Guid id)
        {
            try
            {
                // By-id read of a post-harvest input.
                var response = await _service.GetByIdFrutInsumoPosColheita(id);
                return Ok(new DefaultResponse(response, new Response(1, "OK!")));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

        /// <summary>
        /// Obtém todos os registros de Frut Processo Pos Colheita.
        /// </summary>
        [HttpGet()]
        [Route("api/FrutProcessoPosColheita")]
        public async Task<IActionResult> GetAllFrutProcessoPosColheita()
        {
            try
            {
                // Post-harvest processes: another read-only lookup list.
                var response = await _service.GetAllFrutProcessoPosColheita();
                return Ok(new DefaultResponse(response, new Response(1, "OK!")));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

		/// <summary>
		/// Busca entidade Frut Processo Pos Colheita por Id
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		[HttpGet()]
        [Route("api/FrutProcessoPosColheita/{id:Guid}")]
        public async Task<IActionResult> GetByIdFrutProcessoPosColheita(Guid id)
        {
            try
            {
                // By-id read of a post-harvest process.
                var response = await _service.GetByIdFrutProcessoPosColheita(id);
                return Ok(new DefaultResponse(response, new Response(1, "OK!")));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }
        /// <summary>
        /// Obtém todos os registros de Frut Metodo Controle Praga.
        /// </summary>
        [HttpGet()]
        [Route("api/FrutMetodoControlePraga")]
        public async Task<IActionResult> GetAllFrutMetodoControlePraga()
        {
            try
            {
                // Pest-control methods list, not scoped to a property.
                var response = await _service.GetAllFrutMetodoControlePraga();
                return Ok(new DefaultResponse(response, new Response(1, "OK!")));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

		/// <summary>
		/// Busca entidade Frut Metodo Controle Praga por Id
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		[HttpGet()]
        [Route("api/FrutMetodoControlePraga/{id:Guid}")]
        public async Task<IActionResult> GetByIdFrutMetodoControlePraga(Guid id)
        {
            try
            {
                // By-id read of a pest-control method.
                var response = await _service.GetByIdFrutMetodoControlePraga(id);
                return Ok(new DefaultResponse(response, new Response(1, "OK!")));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }
        /// <summary>
        /// Obtém todos os registros de Frut Finalidade Frut Poda.
        /// </summary>
        [HttpGet()]
        [Route("api/FrutFinalidadeFrutPoda")]
        public async Task<IActionResult> GetAllFrutFinalidadeFrutPoda()
        {
            try
            {
                // Lookup list read with no filter. Its route, api/FrutFinalidadeFrutPoda, is
                // separate from api/FrutFinalidadePoda above.
                var response = await _service.GetAllFrutFinalidadeFrutPoda();
                return Ok(new DefaultResponse(response, new Response(1, "OK!")));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

		/// <summary>
		/// Busca entidade Frut Finalidade Frut Poda por Id
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		[HttpGet()]
        [Route("api/FrutFinalidadeFrutPoda/{id:Guid}")]
        public async Task<IActionResult> GetByIdFrutFinalidadeFrutPoda(Guid id)
        {
            try
            {
                // By-id read for the FrutFinalidadeFrutPoda lookup.
                var response = await _service.GetByIdFrutFinalidadeFrutPoda(id);
                return Ok(new DefaultResponse(response, new Response(1, "OK!")));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

        /// <summary>
        /// Obtém todos os registros de Frut Control Pluviometrico
        /// </summary>
        [HttpGet()]
        [Route("api/FrutControlePluviometrico")]
        public async Task<IActionResult> GetAllFrutControlePluviometrico()
        {
            try
            {
                // Rainfall-control list with no property id. The property-scoped read is
                // GetByReferenciaFrutControlePluviometrico below.
                var response = await _service.GetAllFrutControlePluviometrico();
                return Ok(new DefaultResponse(response, new Response(1, "OK!")));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

        /// <summary>
        /// Obtém os dados de Frut Control Pluviometrico pelo Id especificado na URI
        /// </summary>
        [HttpGet()]
        [Route("api/FrutControlePluviometrico/{id:Guid}")]
        public async Task<IActionResult> GetByIdFrutControlePluviometrico(Guid id)
        {
            try
            {
                // By-id read of a rainfall-control record.
                var response = await _service.GetByIdFrutControlePluviometrico(id);
                return Ok(new DefaultResponse(response, new Response(1, "OK!")));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

        /// <summary>
        /// Atualiza uma entidade do tipo Frut Control Pluviometrico
        /// </summary>
        [HttpPut()]
        [Route("api/FrutControlePluviometrico/{id:Guid}")]
        public async Task<IActionResult> UpdateByIdControlePluviometrico(
            [FromBody]FrutControlePluviometricoReturnDto dto,
            [FromRoute] Guid id
            )
        {
            try
            {
                // A PUT whose body RowId differs from the route id is refused with 400. Rainfall
                // control has no POST or DELETE route here.
                if (dto.RowId != id)
                {
                    return BadRequest(new DefaultResponse("O Id informado não corresponde ao Id do corpo da requisição."));
                }

                // Calls a dedicated update method with the checked id and the caller's user id.
                var response = await _service.UpdateByIdControlePluviometrico(dto, id, LoggedInUserId());
                return Ok(new DefaultResponse(response, new Response(1, "OK!")));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

        /// <summary>
        /// Obtém os dados de Frut Control Pluviometrico da Propriedade por referência especificada na URI
        /// </summary>
        [HttpGet()]
        [Route("api/FrutControlePluviometrico/PorReferencia/{datReferencia}")]
        public async Task<IActionResult> GetByReferenciaFrutControlePluviometrico([FromRoute][Required]DateTime datReferencia)
        {
            try
            {
                // datReferencia is bound from the route text to DateTime, and text that does not
                // parse is refused by [ApiController] with 400 before this runs. The literal
                // PorReferencia segment keeps this path apart from the {id:Guid} route. The date
                // and the current property id go to the service together.
                var response = await _service.GetByReferenciaFrutControlePluviometrico(GetIdPropriedade(), datReferencia);
                return Ok(new DefaultResponse(response, new Response(1, "OK!")));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

        /// <summary>
        /// Obtém os dados de Frut Control Praga da Propriedade por tipo de controle especificada na URI
        /// </summary>
        [HttpGet()]
        [Route("api/FrutControlePraga/PorTipoControle/{tipo:int}")]
        public async Task<IActionResult> GetByPorTipoControleFrutControlePraga([FromRoute][Required]FrutTipoControleEnum tipo)
        {
            try
            {
                // {tipo:int} admits only an integer segment, which is bound to
                // FrutTipoControleEnum; a non-integer segment does not match this action. The
                // result is limited to the current property through GetIdPropriedade().
                var response = await _service.GetByPorTipoControleFrutControlePraga(GetIdPropriedade(), tipo);
                return Ok(new DefaultResponse(response, new Response(1, "OK!")));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }

        /// <summary>
        /// Obtém os dados de Frut Erva Daninha da Propriedade por tipo de controle especificada na URI
        /// </summary>
        [HttpGet()]
        [Route("api/FrutErvaDaninha/PorTipoControle/{tipo:int}")]
        public async Task<IActionResult> GetByPorTipoControleFrutControleErvasDaninhas([FromRoute][Required]FrutTipoControleEnum tipo)
        {
            try
            {
                // Same pattern as the pest-control query: the integer route value is bound to
                // FrutTipoControleEnum and sent with the current property id. The PorTipoControle
                // literal keeps this path apart from api/FrutErvaDaninha/{id:Guid}.
                var response = await _service.GetByPorTipoControleFrutControleErvasDaninhas(GetIdPropriedade(), tipo);
                return Ok(new DefaultResponse(response, new Response(1, "OK!")));
            }
            catch (Exception e)
            {
                return BadRequest(new DefaultResponse(e.Message));
            }
        }
    }    
}
