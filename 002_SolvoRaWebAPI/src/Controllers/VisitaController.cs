/*
 * Exposes the visit-related HTTP API: visit records, calendar and status lookups, observations,
 * recommendation groups, the indicator sheets for the various livestock and beekeeping activities,
 * and the launch-count and income reports. Every action hands its route, query or body values to
 * the single injected IVisitaService and wraps what comes back in a DefaultResponse or
 * DefaultPaginatedResponse envelope. The property context and the user identity come from the
 * inherited helpers GetIdPropriedade() and LoggedInUserId(), and writes stamp the user onto the
 * DTO before the service call. Any exception thrown inside an action becomes a 400 whose envelope
 * carries the exception message, so the controller never lets a service error escape as a 500.
 */
using System.ComponentModel.DataAnnotations;
using SolvoRa.Application.Dtos.Apicultura;
using SolvoRa.Application.Dtos.Common;
using SolvoRa.Application.Dtos.Fip;
using SolvoRa.Application.Dtos.Indicador;
using SolvoRa.Application.Dtos.RelatorioIR;
using SolvoRa.Application.Dtos.Relatorios;
using SolvoRa.Application.Dtos.Visita;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Application.Requests.Visita;
using SolvoRa.Domain.Resources;
using SolvoRa.WebAPI.Responses;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;

namespace SolvoRa.WebAPI.Controllers;

/// <summary>
/// [ApiController] turns on attribute-routing requirements, infers binding sources (complex
/// parameters from the body, simple ones from route or query), and by default answers invalid model
/// state with an automatic 400 before the action body runs, so [Required] failures never reach the
/// try/catch blocks below.
/// </summary>
[ApiController]
[SwaggerTag("Operações de Visitas")]
public class VisitaController : ApiBaseController
{
    /// <summary>
    /// The only dependency and the only state the controller holds; every action delegates its work
    /// to this service.
    /// </summary>
    private readonly IVisitaService _service;

    /// <summary>
    /// Receives the service through ASP.NET Core dependency injection; the controller keeps no
    /// other state between calls.
    /// </summary>
    public VisitaController(IVisitaService service)
    {
        _service = service;
    }

    /// <summary>
    /// Shows the pattern most actions share: await one service call, wrap the result in
    /// DefaultResponse with Response(code: 1) on success, and on any exception return BadRequest
    /// carrying only the message text.
    /// </summary>
    [HttpGet]
    [Route("api/VisitaCalendario")]
    public async Task<IActionResult> GetAllVisitaCalendario()
    {
        try
        {
            List<VisitaCalendarioReturnDto> result = await _service.GetAllVisitaCalendario();

            return Ok(new DefaultResponse(result: result, response: new Response(code: 1)));
        }
        catch (Exception err)
        {
            // The catch is unconditional, so a not-found, a validation error and an infrastructure
            // failure from the service all reach the client the same way: status 400 with
            // err.Message and no result.
            return BadRequest(new DefaultResponse(message: err.Message));
        }
    }

    /// <summary>
    /// The {id:Guid} constraint means a segment that does not parse as a Guid matches no route and
    /// yields 404, not this action's 400.
    /// </summary>
    [HttpGet]
    [Route("api/VisitaCalendario/{id:Guid}")]
    public async Task<IActionResult> GetByIdVisitaCalendario(Guid id)
    {
        try
        {
            VisitaCalendarioReturnDto result = await _service.GetByIdVisitaCalendario(id);

            return Ok(new DefaultResponse(result: result, response: new Response(code: 1)));
        }
        catch (Exception err)
        {
            return BadRequest(new DefaultResponse(message: err.Message));
        }
    }

    /// <summary>
    /// A plain lookup list with no property filter, unlike the visit list further down, which is
    /// scoped to the current property.
    /// </summary>
    [HttpGet]
    [Route("api/SituacaoRelVisita")]
    public async Task<IActionResult> GetAllSituacaoRelVisita()
    {
        try
        {
            List<SituacaoRelVisitaReturnDto> result = await _service.GetAllSituacaoRelVisita();

            return Ok(new DefaultResponse(result: result, response: new Response(code: 1)));
        }
        catch (Exception err)
        {
            return BadRequest(new DefaultResponse(message: err.Message));
        }
    }

    [HttpGet]
    [Route("api/SituacaoRelVisita/{id:Guid}")]
    public async Task<IActionResult> GetByIdSituacaoRelVisita(Guid id)
    {
        try
        {
            SituacaoRelVisitaReturnDto result = await _service.GetByIdSituacaoRelVisita(id);

            return Ok(new DefaultResponse(result: result, response: new Response(code: 1)));
        }
        catch (Exception err)
        {
            return BadRequest(new DefaultResponse(message: err.Message));
        }
    }

    /// <summary>
    /// Same list-then-wrap pattern as the other lookup endpoints; the service alone decides
    /// ordering and filtering.
    /// </summary>
    [HttpGet]
    [Route("api/SituacaoVisita")]
    public async Task<IActionResult> GetAllSituacaoVisita()
    {
        try
        {
            List<SituacaoVisitaReturnDto> result = await _service.GetAllSituacaoVisita();

            return Ok(new DefaultResponse(result: result, response: new Response(code: 1)));
        }
        catch (Exception err)
        {
            return BadRequest(new DefaultResponse(message: err.Message));
        }
    }

    [HttpGet]
    [Route("api/SituacaoVisita/{id:Guid}")]
    public async Task<IActionResult> GetByIdSituacaoVisita(Guid id)
    {
        try
        {
            SituacaoVisitaReturnDto result = await _service.GetByIdSituacaoVisita(id);

            return Ok(new DefaultResponse(result: result, response: new Response(code: 1)));
        }
        catch (Exception err)
        {
            return BadRequest(new DefaultResponse(message: err.Message));
        }
    }

    /// <summary>
    /// Scoped to the property returned by the inherited GetIdPropriedade(), so two callers with
    /// different property contexts receive different lists from the same URL.
    /// </summary>
    [HttpGet]
    [Route("api/Visita")]
    public async Task<IActionResult> GetAllVisita()
    {
        try
        {
            List<VisitaReturnDto> result = await _service.GetAllVisita(GetIdPropriedade());

            // This list uses the paginated envelope, while the lookup lists above use
            // DefaultResponse; clients must read the shape that matches each endpoint.
            return Ok(new DefaultPaginatedResponse(result: result, response: new Response(code: 1)));
        }
        catch (Exception err)
        {
            return BadRequest(new DefaultResponse(message: err.Message));
        }
    }

    /// <summary>
    /// Fetches a single visit by key and does not pass the property context, so scoping, if any,
    /// lies inside the service.
    /// </summary>
    [HttpGet]
    [Route("api/Visita/{id:Guid}")]
    public async Task<IActionResult> GetByIdVisita(Guid id)
    {
        try
        {
            VisitaReturnDto result = await _service.GetByIdVisita(id);

            return Ok(new DefaultResponse(result: result, response: new Response(code: 1)));
        }
        catch (Exception err)
        {
            return BadRequest(new DefaultResponse(message: err.Message));
        }
    }

    /// <summary>
    /// Lists every visit column with no filter; the filtered per-item variant is the two-segment
    /// route further down.
    /// </summary>
    [HttpGet]
    [Route("api/VisitaColuna")]
    public async Task<IActionResult> GetAllVisitaColuna()
    {
        try
        {
            List<VisitaColunaReturnDto> result = await _service.GetAllVisitaColuna();

            return Ok(new DefaultResponse(result: result, response: new Response(code: 1)));
        }
        catch (Exception err)
        {
            return BadRequest(new DefaultResponse(message: err.Message));
        }
    }

    /// <summary>
    /// Shares the VisitaColuna/{id:Guid} template with the PUT and DELETE actions below; the HTTP
    /// method alone selects among the three.
    /// </summary>
    [HttpGet]
    [Route("api/VisitaColuna/{id:Guid}")]
    public async Task<IActionResult> GetByIdVisitaColuna(Guid id)
    {
        try
        {
            VisitaColunaReturnDto result = await _service.GetByIdVisitaColuna(id);

            return Ok(new DefaultResponse(result: result, response: new Response(code: 1)));
        }
        catch (Exception err)
        {
            return BadRequest(new DefaultResponse(message: err.Message));
        }
    }

    /// <summary>
    /// Unfiltered list of dairy indicator rows; the per-visit lookup lives under the
    /// VisitaIndicadoresLeite routes.
    /// </summary>
    [HttpGet]
    [Route("api/VisitaIndicadorLeite")]
    public async Task<IActionResult> GetAllVisitaIndicadorLeite()
    {
        try
        {
            List<VisitaIndicadorLeiteReturnDto> result = await _service.GetAllVisitaIndicadorLeite();

            return Ok(new DefaultResponse(result: result, response: new Response(code: 1)));
        }
        catch (Exception err)
        {
            return BadRequest(new DefaultResponse(message: err.Message));
        }
    }

    [HttpGet]
    [Route("api/VisitaIndicadorLeite/{id:Guid}")]
    public async Task<IActionResult> GetByIdVisitaIndicadorLeite(Guid id)
    {
        try
        {
            VisitaIndicadorLeiteReturnDto result = await _service.GetByIdVisitaIndicadorLeite(id);

            return Ok(new DefaultResponse(result: result, response: new Response(code: 1)));
        }
        catch (Exception err)
        {
            return BadRequest(new DefaultResponse(message: err.Message));
        }
    }

    /// <summary>
    /// Returns every observation without a property or visit filter; MarcarObservacoes below is the
    /// property-scoped, filtered query.
    /// </summary>
    [HttpGet]
    [Route("api/VisitaObservacao")]
    public async Task<IActionResult> GetAllVisitaObservacao()
    {
        try
        {
            List<VisitaObservacaoReturnDto> result = await _service.GetAllVisitaObservacao();

            return Ok(new DefaultResponse(result: result, response: new Response(code: 1)));
        }
        catch (Exception err)
        {
            return BadRequest(new DefaultResponse(message: err.Message));
        }
    }

    /// <summary>
    /// Creates an observation and returns the new row's Guid inside the envelope.
    /// </summary>
    [HttpPost]
    [Route("api/VisitaObservacao")]
    public async Task<IActionResult> CreateVisitaObservacao([FromBody][Required] CreateVisitaObservacaoDto dto)
    {
        try
        {
            // The user must be stamped on the DTO before the service call so the persisted record
            // carries its author; the client cannot supply this value through the body.
            dto.SetUser(LoggedInUserId());

            Guid result = await _service.CreateVisitaObservacao(dto);

            return Ok(new DefaultResponse(result: result, response: new Response(code: 1)));
        }
        catch (Exception err)
        {
            return BadRequest(new DefaultResponse(message: err.Message));
        }
    }

    /// <summary>
    /// Although it is a GET, every filter is an optional query value; any of COD_VISITA, COD_ITEM
    /// or COD_VISITA_COLUNA left off reaches the service as null, alongside the current property
    /// id.
    /// </summary>
    [HttpGet]
    [Route("api/VisitaObservacao/marcarObservacoes")]
    public async Task<IActionResult> MarcarObservacoes([FromQuery] Guid? COD_VISITA = null, [FromQuery] Guid? COD_ITEM = null, [FromQuery] Guid? COD_VISITA_COLUNA = null)
    {
        try
        {
            // The property id is passed first and the three optional filters follow in a fixed
            // order that must match the service signature.
            List<VisitaObservacaoResultDto> result = await _service.MarcarObservacoes(GetIdPropriedade(),COD_VISITA, COD_ITEM, COD_VISITA_COLUNA);

            return Ok(new DefaultPaginatedResponse(result: result, response: new Response(code: 1)));
        }
        catch (Exception err)
        {
            return BadRequest(new DefaultResponse(message: err.Message));
        }
    }

    /// <summary>
    /// The column id comes from the route; i carries no attribute, but as a simple type not present
    /// in the template it is inferred from the query string and stays 0 when omitted.
    /// </summary>
    [HttpGet]
    [Route("api/VisitaObservacao/coluna/{id:Guid}")]
    public async Task<IActionResult> GetVisitaObservacaoColuna(Guid id, int i = 0,[FromQuery] Guid? COD_VISITA = null,  [FromQuery] Guid? COD_ITEM = null)
    {
        try
        {
            // The result list is typed with the create DTO rather than a return DTO, so it carries
            // the same fields a client would post back to create an observation.
            List<CreateVisitaObservacaoDto> result = await _service.GetVisitaObservacaoColuna(id,i, COD_VISITA, COD_ITEM);

            return Ok(new DefaultPaginatedResponse(result: result, response: new Response(code: 1)));
        }
        catch (Exception err)
        {
            return BadRequest(new DefaultResponse(message: err.Message));
        }
    }

    /// <summary>
    /// Single observation lookup by key; the Guid constraint keeps this template apart from the
    /// coluna and marcarObservacoes paths.
    /// </summary>
    [HttpGet]
    [Route("api/VisitaObservacao/{id:Guid}")]
    public async Task<IActionResult> GetByIdVisitaObservacao(Guid id)
    {
        try
        {
            VisitaObservacaoReturnDto result = await _service.GetByIdVisitaObservacao(id);

            return Ok(new DefaultResponse(result: result, response: new Response(code: 1)));
        }
        catch (Exception err)
        {
            return BadRequest(new DefaultResponse(message: err.Message));
        }
    }

    /// <summary>
    /// Recommendation groups are filtered by the current property context and wrapped in the
    /// paginated envelope.
    /// </summary>
    [HttpGet]
    [Route("api/GrupoRecomendacao")]
    public async Task<IActionResult> GetAllGrupoRecomendacao()
    {
        try
        {
            List<GrupoRecomendacaoReturnDto> result = await _service.GetAllGrupoRecomendacao(GetIdPropriedade());

            return Ok(new DefaultPaginatedResponse(result: result, response: new Response(code: 1)));
        }
        catch (Exception err)
        {
            return BadRequest(new DefaultResponse(message: err.Message));
        }
    }

    /// <summary>
    /// Fetches one recommendation group by key with no property context passed.
    /// </summary>
    [HttpGet]
    [Route("api/GrupoRecomendacao/{id:Guid}")]
    public async Task<IActionResult> GetByIdGrupoRecomendacao(Guid id)
    {
        try
        {
            GrupoRecomendacaoReturnDto result = await _service.GetByIdGrupoRecomendacao(id);

            return Ok(new DefaultResponse(result: result, response: new Response(code: 1)));
        }
        catch (Exception err)
        {
            return BadRequest(new DefaultResponse(message: err.Message));
        }
    }

    /// <summary>
    /// Lists group-activity links without any property scope.
    /// </summary>
    [HttpGet]
    [Route("api/GrupoRecomendacaoAtividade")]
    public async Task<IActionResult> GetAllGrupoRecomendacaoAtividade()
    {
        try
        {
            List<GrupoRecomendacaoAtividadeReturnDto> result = await _service.GetAllGrupoRecomendacaoAtividade();

            return Ok(new DefaultResponse(result: result, response: new Response(code: 1)));
        }
        catch (Exception err)
        {
            return BadRequest(new DefaultResponse(message: err.Message));
        }
    }

    /// <summary>
    /// Single group-activity link by key.
    /// </summary>
    [HttpGet]
    [Route("api/GrupoRecomendacaoAtividade/{id:Guid}")]
    public async Task<IActionResult> GetByIdGrupoRecomendacaoAtividade(Guid id)
    {
        try
        {
            GrupoRecomendacaoAtividadeReturnDto result = await _service.GetByIdGrupoRecomendacaoAtividade(id);

            return Ok(new DefaultResponse(result: result, response: new Response(code: 1)));
        }
        catch (Exception err)
        {
            return BadRequest(new DefaultResponse(message: err.Message));
        }
    }

    /// <summary>
    /// Here id is the activity key, not a group key; the extra ByAtividade segment keeps the route
    /// distinct from GrupoRecomendacao/{id:Guid}.
    /// </summary>
    [HttpGet]
    [Route("api/GrupoRecomendacao/ByAtividade/{id:Guid}")]
    public async Task<IActionResult> GetGrupoRecomendacaoByAtividade(Guid id)
    {
        try
        {
            List<GrupoRecomendacaoReturnDto> result = await _service.GetGrupoRecomendacaoByAtividade(id);

            return Ok(new DefaultResponse(result: result, response: new Response(code: 1)));
        }
        catch (Exception err)
        {
            return BadRequest(new DefaultResponse(message: err.Message));
        }
    }

    /// <summary>
    /// Unlike the scoped lists, the property key here comes from the route rather than
    /// GetIdPropriedade(), so the caller names the property explicitly.
    /// </summary>
    [HttpGet]
    [Route("api/Visita/getByPropriedade/{id:Guid}")]
    public async Task<IActionResult> GetRelVisitaRecomendacaoByPropriedade(Guid id)
    {
        try
        {
            List<RelVisitaZeroReturnDto> result = await _service.GetRelVisitaRecomendacaoByPropriedade(id);

            return Ok(new DefaultResponse(result: result, response: new Response(code: 1)));
        }
        catch (Exception err)
        {
            return BadRequest(new DefaultResponse(message: err.Message));
        }
    }

    /// <summary>
    /// Unfiltered list of the visit situation recommendation links, returned in the plain envelope;
    /// RelatorioVisitaSituacaoRecomendacao further down calls the same service method but uses the
    /// paginated envelope.
    /// </summary>
    [HttpGet]
    [Route("api/RelVisSituacaoRecomendacao")]
    public async Task<IActionResult> GetAllRelVisSituacaoRecomendacao()
    {
        try
        {
            List<RelVisSituacaoRecomendacaoReturnDto> result = await _service.GetAllRelVisSituacaoRecomendacao();

            return Ok(new DefaultResponse(result: result, response: new Response(code: 1)));
        }
        catch (Exception err)
        {
            return BadRequest(new DefaultResponse(message: err.Message));
        }
    }

    [HttpGet]
    [Route("api/RelVisSituacaoRecomendacao/{id:Guid}")]
    public async Task<IActionResult> GetByIdRelVisSituacaoRecomendacao(Guid id)
    {
        try
        {
            RelVisSituacaoRecomendacaoReturnDto result = await _service.GetByIdRelVisSituacaoRecomendacao(id);

            return Ok(new DefaultResponse(result: result, response: new Response(code: 1)));
        }
        catch (Exception err)
        {
            return BadRequest(new DefaultResponse(message: err.Message));
        }
    }

    /// <summary>
    /// Lists all visit recommendation rows; the create, update and delete actions for these rows
    /// live under RelatorioVisitaRecomendacao instead.
    /// </summary>
    [HttpGet]
    [Route("api/RelVisitaRecomendacao")]
    public async Task<IActionResult> GetAllRelVisitaRecomendacao()
    {
        try
        {
            List<RelVisitaRecomendacaoReturnDto> result = await _service.GetAllRelVisitaRecomendacao();

            return Ok(new DefaultResponse(result: result, response: new Response(code: 1)));
        }
        catch (Exception err)
        {
            return BadRequest(new DefaultResponse(message: err.Message));
        }
    }

    [HttpGet]
    [Route("api/RelVisitaRecomendacao/{id:Guid}")]
    public async Task<IActionResult> GetByIdRelVisitaRecomendacao(Guid id)
    {
        try
        {
            RelVisitaRecomendacaoReturnDto result = await _service.GetByIdRelVisitaRecomendacao(id);

            return Ok(new DefaultResponse(result: result, response: new Response(code: 1)));
        }
        catch (Exception err)
        {
            return BadRequest(new DefaultResponse(message: err.Message));
        }
    }

    /// <summary>
    /// var takes its type from the service return type, so a change there flows straight into the
    /// response body without a compile error here.
    /// </summary>
    [HttpGet]
    [Route("api/RelVisitaIndicador")]
    public async Task<IActionResult> GetAllRelVisitaIndicador()
    {
        try
        {
            var result = await _service.GetAllRelVisitaIndicador();

            return Ok(new DefaultResponse(result: result, response: new Response(code: 1)));
        }
        catch (Exception err)
        {
            return BadRequest(new DefaultResponse(message: err.Message));
        }
    }

    /// <summary>
    /// Same single lookup that GetRelatorioVisitaIndicador reuses further down, there under the
    /// paginated envelope.
    /// </summary>
    [HttpGet]
    [Route("api/RelVisitaIndicador/{id:Guid}")]
    public async Task<IActionResult> GetByIdRelVisitaIndicador(Guid id)
    {
        try
        {
            var result = await _service.GetByIdRelVisitaIndicador(id);

            return Ok(new DefaultResponse(result: result, response: new Response(code: 1)));
        }
        catch (Exception err)
        {
            return BadRequest(new DefaultResponse(message: err.Message));
        }
    }

    /// <summary>
    /// The {date:DateTime} constraint parses the segment with the invariant culture, so clients
    /// should send an ISO-style date; only the date argument goes to the service, with no property
    /// context.
    /// </summary>
    [HttpGet]
    [Route("api/Visita/Mes/{date:DateTime}")]
    public async Task<IActionResult> GetByMonth(DateTime date)
    {
        try
        {
            List<VisitaByMonthReturnDto> result = await _service.GetByMonth(date);

            return Ok(new DefaultPaginatedResponse(result: result, response: new Response(code: 1)));
        }
        catch (Exception err)
        {
            return BadRequest(new DefaultResponse(message: err.Message));
        }
    }

    /// <summary>
    /// Both keys come from the path without constraints; the two-segment template does not collide
    /// with VisitaColuna/{id:Guid} because the segment counts differ. vsId binds from repeated
    /// query keys, as in vsId=a&amp;vsId=b.
    /// </summary>
    [HttpGet]
    [Route("api/VisitaColuna/{codPropriedadeTecnico}/{codItem}")]
    public async Task<IActionResult> GetVisitaColuna(Guid codPropriedadeTecnico, Guid codItem, [FromQuery] List<string>? vsId = null, [FromQuery] Guid? codVisita = null)
    {
        try
        {
            List<VisitaColunaItemDto> result = await _service.GetVisitaColuna(codPropriedadeTecnico, codItem, vsId, codVisita);

            return Ok(new DefaultPaginatedResponse(result: result, response: new Response(code: 1)));
        }
        catch (Exception err)
        {
            return BadRequest(new DefaultResponse(message: err.Message));
        }
    }

    /// <summary>
    /// Creates a visit and returns its new Guid; a missing body is rejected by [ApiController]
    /// model validation before this code runs.
    /// </summary>
    [HttpPost]
    [Route("api/Visita")]
    public async Task<IActionResult> Create([FromBody][Required] CreateVisitaDto dto)
    {
        try
        {
            // The author is set on the DTO just before persistence, in the same order used by
            // every other create in this controller.
            dto.SetUser(LoggedInUserId());

            Guid result = await _service.Create(dto);

            return Ok(new DefaultResponse(result: result, response: new Response(code: 1)));
        }
        catch (Exception err)
        {
            return BadRequest(new DefaultResponse(message: err.Message));
        }
    }

    /// <summary>
    /// dto has no binding attribute, but as a complex type under [ApiController] it is inferred
    /// [FromBody]; only id is marked [FromRoute].
    /// </summary>
    [HttpPut]
    [Route("api/Visita/{id:Guid}")]
    public async Task<IActionResult> UpdateVisita([FromRoute][Required] Guid id, UpdateVisitaDto dto)
    {
        try
        {
            // A visit flagged for data collection may not carry a check-in date.
            // GetValueOrDefault() turns a null flag into false, so FlgColetaDados null with
            // DatCheckin set passes, while true with DatCheckin set throws MSG_0022 and comes back
            // as a 400.
            if (dto.FlgColetaDados.GetValueOrDefault() == true)
            {
                if (dto.DatCheckin != null)
                    throw new Exception(MessagesInfo.MSG_0022);
            }

            // The user is stamped only after the rule above passes, so a rejected request never
            // modifies the DTO.
            dto.SetUser(LoggedInUserId());

            bool result = await _service.UpdateVisita(id, dto);

            return Ok(new DefaultResponse(result: result, response: new Response(code: 1)));
        }
        catch (Exception err)
        {
            return BadRequest(new DefaultResponse(message: err.Message));
        }
    }

    /// <summary>
    /// Unlike the other updates, which return a bool, this one returns the updated column DTO that
    /// the service gives back.
    /// </summary>
    [HttpPut]
    [Route("api/VisitaColuna/{id:Guid}")]
    public async Task<IActionResult> UpdateVisitaColuna([FromRoute][Required] Guid id, [FromBody][Required] UpdateVisitaColunaItemDto dto)
    {
        try
        {
            dto.SetUser(LoggedInUserId());

            UpdateVisitaColunaItemDto result = await _service.UpdateVisitaColuna(id, dto);

            return Ok(new DefaultResponse(result: result, response: new Response(code: 1)));
        }
        catch (Exception err)
        {
            return BadRequest(new DefaultResponse(message: err.Message));
        }
    }

    /// <summary>
    /// With no body to carry the user, the id of the caller goes to the service as a separate
    /// argument next to the key.
    /// </summary>
    [HttpDelete]
    [Route("api/VisitaColuna/{id:Guid}")]
    public async Task<IActionResult> DeleteVisitaColuna([FromRoute][Required] Guid id)
    {
        try
        {

            bool result = await _service.DeleteVisitaColuna(id, LoggedInUserId());

            return Ok(new DefaultResponse(result: result, response: new Response(code: 1)));
        }
        catch (Exception err)
        {
            return BadRequest(new DefaultResponse(message: err.Message));
        }
    }

    /// <summary>
    /// Deletes a visit by key, passing the caller's id the same way as the other delete actions.
    /// </summary>
    [HttpDelete]
    [Route("api/Visita/{id:Guid}")]
    public async Task<IActionResult> Delete([FromRoute][Required] Guid id)
    {
        try
        {
            bool result = await _service.Delete(id, LoggedInUserId());

            return Ok(new DefaultResponse(result: result, response: new Response(code: 1)));
        }
        catch (Exception err)
        {
            return BadRequest(new DefaultResponse(message: err.Message));
        }
    }

    /// <summary>
    /// Environmental recommendation report for the current property, returned as
    /// FipRecomendacaoReturnDto rows in the paginated envelope.
    /// </summary>
    [HttpGet]
    [Route("api/RelatorioVisitaRecomendacaoAmbiental")]
    public async Task<IActionResult> RelatorioVisitaRecomendacaoAmbiental()
    {
        try
        {
            List<FipRecomendacaoReturnDto> result = await _service.GetRelVisitaRecomendacaoAmbiental(GetIdPropriedade());

            return Ok(new DefaultPaginatedResponse(result: result, response: new Response(code: 1)));
        }
        catch (Exception err)
        {
            return BadRequest(new DefaultResponse(message: err.Message));
        }
    }

    /// <summary>
    /// The service result is returned bare through Ok(result) with no DefaultResponse envelope,
    /// while the error path still uses the envelope, so success and failure bodies have different
    /// shapes.
    /// </summary>
    [HttpGet]
    [Route("api/VisitaIndicadoresLeite/getIncadoresLeiteByVisita/{id:Guid}")]
    public async Task<IActionResult> GetIncadoresLeiteByVisita(Guid id)
    {
        try
        {
            var result = await _service.GetIncadoresLeiteByVisita(id);

            return Ok(result);
        }
        catch (Exception err)
        {
            return BadRequest(new DefaultResponse(message: err.Message));
        }
    }

    /// <summary>
    /// Reuses the same lookup as GetByIdRelVisitaIndicador but wraps it in the paginated envelope;
    /// {num:int?} makes the last segment optional and defaults it to 0.
    /// </summary>
    [HttpGet]
    [Route("api/RelatorioVisitaIndicador/Visita/{id:Guid}/{num:int?}")]
    public async Task<IActionResult> GetRelatorioVisitaIndicador([FromRoute]Guid id, [FromRoute] int num = 0)
    {
        try
        {
            var result = await _service.GetByIdRelVisitaIndicador(id);

            return Ok(new DefaultPaginatedResponse(result: result, response: new Response(code: 1)));
        }
        catch (Exception err)
        {
            return BadRequest(new DefaultResponse(message: err.Message));
        }
    }

    /// <summary>
    /// Same service call as GetAllRelVisSituacaoRecomendacao, exposed under a report path with the
    /// paginated envelope.
    /// </summary>
    [HttpGet]
    [Route("api/RelatorioVisitaSituacaoRecomendacao")]
    public async Task<IActionResult> GetRelVisitaSituacaoRecomendacao()
    {
        try
        {
            var result = await _service.GetAllRelVisSituacaoRecomendacao();

            return Ok(new DefaultPaginatedResponse(result: result, response: new Response(code: 1)));
        }
        catch (Exception err)
        {
            return BadRequest(new DefaultResponse(message: err.Message));
        }
    }

    /// <summary>
    /// The route id is combined with the current property context, so the same indicator key can
    /// yield different recommendations per property.
    /// </summary>
    [HttpGet]
    [Route("api/Indicador/GetIndicadorRecomendado/{id:Guid}")]
    public async Task<IActionResult> GetIndicadorRecomendado([FromRoute] Guid id)
    {
        try
        {
            List<IndicadorRecomendadosDto> result = await _service.GetIndicadorRecomendados(id, GetIdPropriedade());

            return Ok(new DefaultPaginatedResponse(result: result, response: new Response(code: 1)));
        }
        catch (Exception err)
        {
            return BadRequest(new DefaultResponse(message: err.Message));
        }
    }

    /// <summary>
    /// Without a visit segment, null is passed as the visit key alongside the current property id.
    /// </summary>
    [HttpGet]
    [Route("api/RelatorioVisitaRecomendacao/getRecomendacoesVisita")]
    public async Task<IActionResult> GetRecomendacoesVisita()
    {
        try
        {
            List<RecomendacoesVisitaReturnDto> result = await _service.GetRecomendacoesVisita(null, GetIdPropriedade());

            return Ok(new DefaultPaginatedResponse(result: result, response: new Response(code: 1)));
        }
        catch (Exception err)
        {
            return BadRequest(new DefaultResponse(message: err.Message));
        }
    }

    /// <summary>
    /// {codVisita:Guid?} makes the segment optional; when it is present it must parse as a Guid and
    /// is forwarded together with the property context.
    /// </summary>
    [HttpGet]
    [Route("api/RelatorioVisitaRecomendacao/getRecomendacoesVisita/{codVisita:Guid?}")]
    public async Task<IActionResult> GetRecomendacoesVisita([FromRoute] Guid? codVisita)
    {
        try
        {
            List<RecomendacoesVisitaReturnDto> result = await _service.GetRecomendacoesVisita(codVisita, GetIdPropriedade());

            return Ok(new DefaultPaginatedResponse(result: result, response: new Response(code: 1)));
        }
        catch (Exception err)
        {
            return BadRequest(new DefaultResponse(message: err.Message));
        }
    }

    /// <summary>
    /// The same UpdateVisitaIndicadorLeiteDto type also serves as the body of the POST create
    /// below; here the key comes from the route.
    /// </summary>
    [HttpPut]
    [Route("api/VisitaIndicadoresLeite/{id:Guid}")]
    public async Task<IActionResult> UpdateVisitaIndicadoresLeite([FromRoute] [Required] Guid id, UpdateVisitaIndicadorLeiteDto dto)
    {
        try
        {
            dto.SetUser(LoggedInUserId());

            bool result = await _service.UpdateVisitaIndicadoresLeite(id, dto);

            return Ok(new DefaultResponse(result: result, response: new Response(code: 1)));
        }
        catch (Exception err)
        {
            return BadRequest(new DefaultResponse(message: err.Message));
        }
    }

    /// <summary>
    /// Despite the POST verb this is a query: the filter travels in the body and the service result
    /// is returned in the envelope.
    /// </summary>
    [HttpPost]
    [Route("api/QtdeLancPorPeriodo/ValidaAnual")]
    public async Task<IActionResult> ValidaAnual([FromBody][Required] RelatorioIndicadoresFiltroDto dto)
    {
        try
        {
            // Any property key the client put in the filter is overwritten with the current
            // context before the service sees it.
            dto.CodPropriedade = GetIdPropriedade();
            var result = await _service.ValidaAnual(dto);

            return Ok(new DefaultResponse(result: result, response: new Response(code: 1)));
        }
        catch (Exception err)
        {
            return BadRequest(new DefaultResponse(message: err.Message));
        }
    }

    /// <summary>
    /// The request DTO is shared with the PUT on RelatorioVisitaIndicador/{id}; the result type is
    /// inferred from the service.
    /// </summary>
    [HttpPost]
    [Route("api/RelatorioVisitaIndicador")]
    public async Task<IActionResult> CreateRelatorioVisitaIndicador([FromBody][Required] RelVisitaIndicadorRequestDto dto)
    {
        try
        {
            dto.SetUser(LoggedInUserId());

            var result = await _service.CreateRelatorioVisitaIndicador(dto);

            return Ok(new DefaultResponse(result: result, response: new Response(code: 1)));
        }
        catch (Exception err)
        {
            return BadRequest(new DefaultResponse(message: err.Message));
        }
    }

    /// <summary>
    /// Creates a dairy indicator row from the update DTO type and returns its new Guid.
    /// </summary>
    [HttpPost]
    [Route("api/VisitaIndicadoresLeite")]
    public async Task<IActionResult> CreateVisitaIndicadoresLeite([FromBody][Required] UpdateVisitaIndicadorLeiteDto dto)
    {
        try
        {
            dto.SetUser(LoggedInUserId());

            Guid result = await _service.CreateVisitaIndicadoresLeite(dto);

            return Ok(new DefaultResponse(result: result, response: new Response(code: 1)));
        }
        catch (Exception err)
        {
            return BadRequest(new DefaultResponse(message: err.Message));
        }
    }

    /// <summary>
    /// Update counterpart of CreateRelatorioVisitaIndicador; the body is inferred from its type and
    /// the key comes from the route.
    /// </summary>
    [HttpPut]
    [Route("api/RelatorioVisitaIndicador/{id:Guid}")]
    public async Task<IActionResult> UpdateVisitaIndicador([FromRoute] [Required] Guid id, RelVisitaIndicadorRequestDto dto)
    {
        try
        {
            dto.SetUser(LoggedInUserId());

            bool result = await _service.UpdateVisitaIndicador(id, dto);

            return Ok(new DefaultResponse(result: result, response: new Response(code: 1)));
        }
        catch (Exception err)
        {
            return BadRequest(new DefaultResponse(message: err.Message));
        }
    }

    /// <summary>
    /// Deletes the indicator report row, passing the caller's id with the key.
    /// </summary>
    [HttpDelete]
    [Route("api/RelatorioVisitaIndicador/{id:Guid}")]
    public async Task<IActionResult> DeleteVisitaIndicador([FromRoute] [Required] Guid id)
    {
        try
        {
            bool result = await _service.DeleteVisitaIndicador(id, LoggedInUserId());

            return Ok(new DefaultResponse(result: result, response: new Response(code: 1)));
        }
        catch (Exception err)
        {
            return BadRequest(new DefaultResponse(message: err.Message));
        }
    }

    /// <summary>
    /// Creates a visit recommendation and returns its Guid; list reads for these rows go through
    /// the RelVisitaRecomendacao routes above.
    /// </summary>
    [HttpPost]
    [Route("api/RelatorioVisitaRecomendacao")]
    public async Task<IActionResult> CreateRelVisitaRecomendacao([FromBody][Required] RelVisitaRecomendacaoRequestDto dto)
    {
        try
        {
            dto.SetUser(LoggedInUserId());

            Guid result = await _service.CreateRelVisitaRecomendacao(dto);

            return Ok(new DefaultResponse(result: result, response: new Response(code: 1)));
        }
        catch (Exception err)
        {
            return BadRequest(new DefaultResponse(message: err.Message));
        }
    }

    /// <summary>
    /// Updates a recommendation after stamping the user, returning the service's bool.
    /// </summary>
    [HttpPut]
    [Route("api/RelatorioVisitaRecomendacao/{id:Guid}")]
    public async Task<IActionResult> UpdateRelVisitaRecomendacao([FromRoute] [Required] Guid id, RelVisitaRecomendacaoRequestDto dto)
    {
        try
        {
            dto.SetUser(LoggedInUserId());
            bool result = await _service.UpdateRelVisitaRecomendacao(id, dto);

            return Ok(new DefaultResponse(result: result, response: new Response(code: 1)));
        }
        catch (Exception err)
        {
            return BadRequest(new DefaultResponse(message: err.Message));
        }
    }

    /// <summary>
    /// Delete for the same resource; its route matches the PUT and differs only by HTTP method.
    /// </summary>
    [HttpDelete]
    [Route("api/RelatorioVisitaRecomendacao/{id:Guid}")]
    public async Task<IActionResult> DeleteRelVisitaRecomendacao([FromRoute] [Required] Guid id)
    {
        try
        {
            bool result = await _service.DeleteRelVisitaRecomendacao(id, LoggedInUserId());

            return Ok(new DefaultResponse(result: result, response: new Response(code: 1)));
        }
        catch (Exception err)
        {
            return BadRequest(new DefaultResponse(message: err.Message));
        }
    }

    /// <summary>
    /// Sheep dairy indicators for a visit, returned bare through Ok with no envelope, like the
    /// dairy variant above.
    /// </summary>
    [HttpGet]
    [Route("api/VisitaIndicadoresOvLeite/getIncadoresLeiteByVisita/{id:Guid}")]
    public async Task<IActionResult> GetIncadoresOvLeiteByVisita(Guid id)
    {
        try
        {
            var result = await _service.GetByIdVisitaIndicadorOvLeite(id);

            return Ok(result);
        }
        catch (Exception err)
        {
            return BadRequest(new DefaultResponse(message: err.Message));
        }
    }

    /// <summary>
    /// Female counts by category for sheep dairy, keyed by the route id only and returned without
    /// an envelope.
    /// </summary>
    [HttpGet]
    [Route("api/VisitaIndicadoresOvLeite/getFemeasByCategory/{id:Guid}")]
    public async Task<IActionResult> GetFemeasByCategoryOvLeite(Guid id)
    {
        try
        {
            var result = await _service.GetFemeasByCategoryOvLeite(id);

            return Ok(result);
        }
        catch (Exception err)
        {
            return BadRequest(new DefaultResponse(message: err.Message));
        }
    }

    /// <summary>
    /// Sheep beef indicators for a visit, again returned as a bare payload.
    /// </summary>
    [HttpGet]
    [Route("api/VisitaIndicadoresOvCorte/getIncadoresByVisita/{id:Guid}")]
    public async Task<IActionResult> GetIncadoresOvCorteByVisita(Guid id)
    {
        try
        {
            var result = await _service.GetByIdVisitaIndicadorOvCorte(id);

            return Ok(result);
        }
        catch (Exception err)
        {
            return BadRequest(new DefaultResponse(message: err.Message));
        }
    }

    /// <summary>
    /// The beef variant also passes the current property id, unlike the sheep dairy variant, which
    /// takes the route id alone.
    /// </summary>
    [HttpGet]
    [Route("api/VisitaIndicadoresCorte/getFemeasByCategory/{id:Guid}")]
    public async Task<IActionResult> GetFemeasByCategoryCorte(Guid id)
    {
        try
        {
            var result = await _service.GetFemeasByCategoryCorte(id, GetIdPropriedade());

            return Ok(result);
        }
        catch (Exception err)
        {
            return BadRequest(new DefaultResponse(message: err.Message));
        }
    }

    [HttpGet]
    [Route("api/VisitaIndicadoresCorte/getIndicadoresByVisita/{id:Guid}")]
    public async Task<IActionResult> GetIndicadoresByVisita(Guid id)
    {
        try
        {
            var result = await _service.GetFemeasByCategoryCorte(id, GetIdPropriedade());

            return Ok(result);
        }
        catch (Exception err)
        {
            return BadRequest(new DefaultResponse(message: err.Message));
        }
    }

    /// <summary>
    /// A read exposed as POST so the filter can travel in the body; the property comes from the
    /// context, not from the filter.
    /// </summary>
    [HttpPost]
    [Route("api/QtdeLancPorPeriodo")]
    public async Task<IActionResult> PostQtdeLancPorPeriodo([FromBody] [Required] QtdeLancPorPeriodoFiltroDto filtro)
    {
        try
        {
            Guid propriedade = GetIdPropriedade();
            List<QtdeLancPorPeriodoDto> lanc = await _service.GetQtdeLancPorPeriodo(propriedade, filtro);
           // The success envelope is built without a Response object, so no code 1 accompanies
           // this list.
           return Ok(new DefaultPaginatedResponse(result:lanc));
           
        }
        catch (Exception err)
        {
            // On failure the message is placed in the result field of a paginated envelope instead
            // of the message field the other actions use.
            return BadRequest(new DefaultPaginatedResponse(result:err.Message));
        }
    }

    /// <summary>
    /// Month-by-month launch counts for the current property, filtered by the FiltroBaseDto body,
    /// returned with code 1.
    /// </summary>
    [HttpPost]
    [Route("api/QtdeLancPorPeriodo/getMesesLancamentos")]
    public async Task<IActionResult> PostMesesLancamentos([FromBody][Required] FiltroBaseDto filtro)
    {
        try
        {
            Guid propriedade = GetIdPropriedade();
            List<QtdeLancamentoMesDto> lanc = await _service.PostGetMesesLancamentos(propriedade, filtro);
           return Ok(new DefaultResponse (result:lanc, response: new Response(code:1)));
           
        }
        catch (Exception err)
        {
            return BadRequest(new DefaultResponse (message:err.Message));
        }
    }

    /// <summary>
    /// The GET counterpart takes no filter and returns RelIndicadoresParamDto rows rather than
    /// QtdeLancamentoMesDto; it shares the path with the POST above, and the verb alone selects
    /// between them.
    /// </summary>
    [HttpGet]
    [Route("api/QtdeLancPorPeriodo/getMesesLancamentos")]
    public async Task<IActionResult> GetMesesLancamentos()
    {
        try
        {
            Guid propriedade = GetIdPropriedade();
            List<RelIndicadoresParamDto> lanc = await _service.GetMesesLancamentos(propriedade);
            // Only the result is set on this envelope, with no Response code.
            return Ok(new DefaultResponse (result:lanc));
        }
        catch (Exception err)
        {
            return BadRequest(new DefaultResponse (message: err.Message));
        }
    }

    /// <summary>
    /// Creates a sheep dairy indicator row and returns its Guid; the update below reuses the same
    /// DTO type.
    /// </summary>
    [HttpPost]
    [Route("api/VisitaIndicadoresOvLeite")]
    public async Task<IActionResult> CreateVisitaIndicadoresOvLeite([FromBody][Required] UpdateVisitaIndicadorOvLeiteDto dto)
    {
        try
        {
            dto.SetUser(LoggedInUserId());

            Guid result = await _service.CreateVisitaIndicadoresOvLeite(dto);

            return Ok(new DefaultResponse(result: result, response: new Response(code: 1)));
        }
        catch (Exception err)
        {
            return BadRequest(new DefaultResponse(message: err.Message));
        }
    }
    
    /// <summary>
    /// Key from the route, body inferred from its complex type; returns the service's bool.
    /// </summary>
    [HttpPut]
    [Route("api/VisitaIndicadoresOvLeite/{id:Guid}")]
    public async Task<IActionResult> UpdateVisitaIndicadoresOvLeite([FromRoute] [Required] Guid id, UpdateVisitaIndicadorOvLeiteDto dto)
    {
        try
        {
            dto.SetUser(LoggedInUserId());

            bool result = await _service.UpdateVisitaIndicadoresOvLeite(id, dto);

            return Ok(new DefaultResponse(result: result, response: new Response(code: 1)));
        }
        catch (Exception err)
        {
            return BadRequest(new DefaultResponse(message: err.Message));
        }
    }
    
    /// <summary>
    /// Takes and returns the return-DTO type, so the client receives the record as the service left
    /// it after the update.
    /// </summary>
    [HttpPut]
    [Route("api/VisitaIndicadoresOvCorte/{id:Guid}")]
    public async Task<IActionResult> UpdateVisitaIndicadoresOvCorte([FromRoute] [Required] Guid id, VisitaIndicadorOvCorteReturnDto dto)
    {
        try
        {
            dto.SetUser(LoggedInUserId());

            VisitaIndicadorOvCorteReturnDto result = await _service.UpdateVisitaIndicadoresOvCorte(id, dto);

            return Ok(new DefaultResponse(result: result, response: new Response(code: 1)));
        }
        catch (Exception err)
        {
            return BadRequest(new DefaultResponse(message: err.Message));
        }
        
    }
    
    /// <summary>
    /// Passes the body straight to the service and, on success, sends a fixed Portuguese
    /// confirmation text inside the Response object.
    /// </summary>
    [HttpPut]
    [Route("api/VisitaIndicadoresCorte/{id:Guid}")]
    public async Task<IActionResult> UpdateVisitaIndicadoresCorte([FromRoute] [Required] Guid id, VisitaIndicadoresReturnDto dto)
    {
        try
        {
            VisitaIndicadoresReturnDto result = await _service.UpdateVisitaIndicadoresCorte(id, dto);

            return Ok(new DefaultResponse(result: result, response: new Response(code: 1, message:"O registro foi salvo com sucesso!")));
        }
        catch (Exception err)
        {
            return BadRequest(new DefaultResponse(message: err.Message));
        }
        
    }
    
    /// <summary>
    /// {codPropriedade} has no route constraint, so a non-Guid segment reaches this action and
    /// fails model binding, which [ApiController] answers with its automatic 400. A null result (no
    /// visit found) is still returned with Ok and code 1.
    /// </summary>
    [HttpGet]
    [Route("api/Visita/PrimeiraVisita/{codPropriedade}")]
    public async Task<IActionResult> GetPrimeiraVisita(Guid codPropriedade)
    {
        try
        {
            VisitaReturnDto? result = await _service.GetPrimeiraVisita(codPropriedade);

            return Ok(new DefaultResponse(result: result, response: new Response(code: 1)));
        }
        catch (Exception err)
        {
            return BadRequest(new DefaultResponse(message: err.Message));
        }
    }

    /// <summary>
    /// Creates a beef indicator row from a return-DTO-typed body and returns the new Guid.
    /// </summary>
    [HttpPost]
    [Route("api/VisitaIndicadoresCorte")]
    public async Task<IActionResult> CreateVisitaIndicadoresCorte([FromBody][Required] VisitaIndicadorCorteReturnDto dto)
    {
        try
        {
            dto.SetUser(LoggedInUserId());

            Guid result = await _service.CreateVisitaIndicadoresCorte(dto);

            return Ok(new DefaultResponse(result: result, response: new Response(code: 1)));
        }
        catch (Exception err)
        {
            return BadRequest(new DefaultResponse(message: err.Message));
        }
    }

    /// <summary>
    /// Production and income indicators for one visit, returned as a list in the standard envelope.
    /// </summary>
    [HttpGet]
    [Route("api/VisitaIndicadoresProducaoRenda/getIncadoresProducaoRendaByVisita/{id:Guid}")]
    public async Task<IActionResult> GetIncadoresProducaoRendaByVisita(Guid id)
    {
        try
        {
            List<VisitaIndicadoresProducaoRendaReturnDto> result = await _service.GetIncadoresProducaoRendaByVisita(id);

            return Ok(new DefaultResponse(result: result, response: new Response(code: 1)));
        }
        catch (Exception err)
        {
            return BadRequest(new DefaultResponse(message: err.Message));
        }
    }

    /// <summary>
    /// The body is an array, so there is no single DTO to call SetUser on; the user id goes to the
    /// service as its own argument.
    /// </summary>
    [HttpPost]
    [Route("api/VisitaIndicadoresProducaoRenda")]
    public async Task<IActionResult> CreateVisitaIndicadoresProducaoRenda([FromBody][Required] VisitaIndicadoresProducaoRendaReturnDto[] dto)
    {
        try
        {
            await _service.CreateVisitaIndicadoresProducaoRenda(LoggedInUserId(),dto);

            // The response echoes the array that was received, since the service call returns no
            // value of its own.
            return Ok(new DefaultResponse(result: dto, response: new Response(code: 1)));
        }
        catch (Exception err)
        {
            return BadRequest(new DefaultResponse(message: err.Message));
        }
    }

    /// <summary>
    /// Three constrained route segments give the property and the period; all of them are
    /// forwarded, and the property here does not come from the context.
    /// </summary>
    [HttpGet]
    [Route("api/VisitaIndicadoresProducaoRenda/{idPropriedade:Guid}/{dataInicial:DateTime}/{dataFinal:DateTime}")]
    public async Task<IActionResult> GetRelatorioProducaoRenda(Guid idPropriedade, DateTime dataInicial, DateTime dataFinal)
    {
        try
        {
            List<RelIndicadorProducaoRendaReturnDto> result = await _service.GetRelatorioProducaoRenda(idPropriedade, dataInicial, dataFinal);

            return Ok(new DefaultResponse(result: result, response: new Response(code: 1)));
        }
        catch (Exception err)
        {
            return BadRequest(new DefaultResponse(message: err.Message));
        }
    }

    /// <summary>
    /// The user id is passed with the visit key, so what the service returns may depend on the
    /// caller as well as the visit.
    /// </summary>
    [HttpGet]
    [Route("api/VisitaIndicadorApicultura/GetByVisita/{id:Guid}")]
    public async Task<IActionResult> GetVisitaIndicadorApiculturaById(Guid id)
    {
        try
        {
            VisitaIndicadorApiculturaReturnDto result = await _service.GetVisitaIndicadorApiculturaById(id, LoggedInUserId());
            return Ok(new DefaultResponse(result: result, response: new Response(code: 1)));
        }
        catch (Exception err)
        {
            return BadRequest(new DefaultResponse(message: err.Message));
        }
    }

    /// <summary>
    /// The route id and body RowId must name the same record; the actual write goes through the
    /// same upsert method the POST uses.
    /// </summary>
    [HttpPut]
    [Route("api/VisitaIndicadorApicultura/{id:Guid}")]
    public async Task<IActionResult> UpdateVisitaIndicadorApicultura(Guid id, [FromBody] VisitaIndicadorApiculturaReturnDto dto)
    {
        try
        {
            // Throwing here sends the mismatch message back as a 400 through the shared catch
            // before any service call.
            if (id != dto.RowId)
                throw new Exception("O id da rota deve ser igual ao id do objeto enviado.");

            // CreateUpdateVisitaIndicadorApicultura serves both create and update; the service,
            // not the HTTP verb, decides which one happens.
            VisitaIndicadorApiculturaReturnDto result = await _service.CreateUpdateVisitaIndicadorApicultura(dto, LoggedInUserId());
            return Ok(new DefaultResponse(result: result, response: new Response(code: 1)));
        }
        catch (Exception err)
        {
            return BadRequest(new DefaultResponse(message: err.Message));
        }
    }

    /// <summary>
    /// POST calls the same upsert without the id check, so the DTO's own RowId is all the service
    /// receives to identify the row.
    /// </summary>
    [HttpPost]
    [Route("api/VisitaIndicadorApicultura")]
    public async Task<IActionResult> CreateVisitaIndicadorApicultura([FromBody] VisitaIndicadorApiculturaReturnDto dto)
    {
        try
        {
            VisitaIndicadorApiculturaReturnDto result = await _service.CreateUpdateVisitaIndicadorApicultura(dto, LoggedInUserId());

            return Ok(new DefaultResponse(result: result, response: new Response(code: 1)));
        }
        catch (Exception err)
        {
            return BadRequest(new DefaultResponse(message: err.Message));
        }
    }
}
