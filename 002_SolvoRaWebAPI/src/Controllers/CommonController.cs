/*
 * Serves read-only HTTP GET endpoints over a set of lookup and configuration records, and each
 * action simply forwards to the injected ICommonService. Every action awaits one service call
 * inside a try block, wraps the result in a response envelope and returns 200, or turns any
 * exception into a 400 whose body carries only the exception message. Most list results come back
 * in DefaultResponse, while EstadoCivil, TipoIrrigacao and the two Indicador list actions use
 * DefaultPaginatedResponse, and the item count is returned bare. The two Indicador list actions
 * also pass a value from the base class's GetIdPropriedade, the only input not taken from the
 * route. The service is the only shared state, and the actions need no particular call order.
 */
using SolvoRa.Application.Dtos.Common;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.WebAPI.Responses;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using System;
using System.Threading.Tasks;

namespace SolvoRa.WebAPI.Controllers;

/// <summary>
/// [ApiController] requires attribute routing, so each action carries its full absolute route and
/// there is no class-level prefix. Renaming an action therefore leaves its URL unchanged, but
/// editing a route string changes the public path.
/// </summary>
[ApiController]
[SwaggerTag("Operações comuns")]
public class CommonController : ApiBaseController
{
    /// <summary>
    /// This is the controller's only dependency and its only field. Every action forwards to it,
    /// and the controller keeps no cache or other state of its own between requests.
    /// </summary>
    private readonly ICommonService _service;

    /// <summary>
    /// The service arrives through dependency injection. ASP.NET Core builds a controller per
    /// request, so how long the service instance lives is set by its registration, not here.
    /// </summary>
    public CommonController(ICommonService service)
    {
        _service = service;
    }

    [HttpGet("api/EstadoCivil")]
    public async Task<IActionResult> GetAllEstadoCivil()
    {
        try
        {
            // The await sits inside the try on purpose. If the service task faults, its exception
            // is rethrown at this await and caught below; if the task were returned without
            // awaiting, a later fault would bypass this catch.
            var model = await _service.GetAllEstadoCivil();
            // This list goes into DefaultPaginatedResponse, unlike most lists in this controller.
            // The status Response is built anew on each call, and Array.Empty<object>() hands back
            // one shared cached empty array instead of allocating a new one.
            return Ok(new DefaultPaginatedResponse(model, new Response(1, "OK!", Array.Empty<object>(), null)));
        }
        catch (Exception ex)
        {
            // Any exception, of any type, becomes HTTP 400 with only ex.Message passed to
            // DefaultResponse. A missing record, a data-access failure and a bad argument all look
            // alike to the client, which sees no exception type.
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    /// <summary>
    /// The :Guid constraint stops non-GUID segments from matching. For example, GET
    /// api/EstadoCivil/abc never reaches this method, and routing answers 404 instead of this
    /// action's 400.
    /// </summary>
    [HttpGet("api/EstadoCivil/{id:Guid}")]
    public async Task<IActionResult> GetByIdEstadoCivil(Guid id)
    {
        try
        {
            // The service decides what happens for an id with no record. If it returns null, the
            // null is wrapped and sent with 200; if it throws, the client receives 400 with the
            // message.
            var model = await _service.GetByIdEstadoCivil(id);
            return Ok(new DefaultResponse(model, new Response(1, "OK!", Array.Empty<object>(), null)));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpGet("api/VersaoConfig")]
    public async Task<IActionResult> GetAllVersaoConfig()
    {
        try
        {
            // This list has the same flow as the EstadoCivil list, but the result is wrapped in
            // DefaultResponse rather than DefaultPaginatedResponse. Clients therefore parse a
            // different envelope for this collection.
            var model = await _service.GetAllVersaoConfig();
            return Ok(new DefaultResponse(model, new Response(1, "OK!", Array.Empty<object>(), null)));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpGet("api/VersaoConfig/{id:Guid}")]
    public async Task<IActionResult> GetByIdVersaoConfig(Guid id)
    {
        try
        {
            // The id comes straight from the route and is passed on without any check for
            // Guid.Empty. An all-zero GUID still matches the constraint and reaches the service.
            var model = await _service.GetByIdVersaoConfig(id);
            return Ok(new DefaultResponse(model, new Response(1, "OK!", Array.Empty<object>(), null)));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpGet("api/AtividadeCultura")]
    public async Task<IActionResult> GetAllAtividadeCultura()
    {
        try
        {
            // The awaited result is passed to DefaultResponse unchanged. Any filtering or ordering
            // of the records happens inside the service, not here.
            var model = await _service.GetAllAtividadeCultura();
            return Ok(new DefaultResponse(model, new Response(1, "OK!", Array.Empty<object>(), null)));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpGet("api/AtividadeCultura/{id:Guid}")]
    public async Task<IActionResult> GetByIdAtividadeCultura(Guid id)
    {
        try
        {
            var model = await _service.GetByIdAtividadeCultura(id);
            return Ok(new DefaultResponse(model, new Response(1, "OK!", Array.Empty<object>(), null)));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpGet("api/TipoIrrigacao")]
    public async Task<IActionResult> GetAllTipoIrrigacao()
    {
        try
        {
            var model = await _service.GetAllTipoIrrigacao();
            // This is the second list wrapped in DefaultPaginatedResponse. Switching the wrapper
            // here would change the JSON shape that callers of api/TipoIrrigacao read.
            return Ok(new DefaultPaginatedResponse(model, new Response(1, "OK!", Array.Empty<object>(), null)));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpGet("api/TipoIrrigacao/{id:Guid}")]
    public async Task<IActionResult> GetByIdTipoIrrigacao(Guid id)
    {
        try
        {
            var model = await _service.GetByIdTipoIrrigacao(id);
            return Ok(new DefaultResponse(model, new Response(1, "OK!", Array.Empty<object>(), null)));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpGet("api/Raca")]
    public async Task<IActionResult> GetAllRaca()
    {
        try
        {
            // The action takes no query parameters, so the whole collection the service returns is
            // sent in one response.
            var model = await _service.GetAllRaca();
            return Ok(new DefaultResponse(model, new Response(1, "OK!", Array.Empty<object>(), null)));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpGet("api/Raca/{id:Guid}")]
    public async Task<IActionResult> GetByIdRaca(Guid id)
    {
        try
        {
            var model = await _service.GetByIdRaca(id);
            return Ok(new DefaultResponse(model, new Response(1, "OK!", Array.Empty<object>(), null)));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpGet("api/Categoria")]
    public async Task<IActionResult> GetAllCategoria()
    {
        try
        {
            var model = await _service.GetAllCategoria();
            return Ok(new DefaultResponse(model, new Response(1, "OK!", Array.Empty<object>(), null)));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpGet("api/Categoria/{id:Guid}")]
    public async Task<IActionResult> GetById(Guid id)
    {
        try
        {
            var model = await _service.GetByIdCategoria(id);
            return Ok(new DefaultResponse(model, new Response(1, "OK!", Array.Empty<object>(), null)));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpGet("api/TipoTelefone")]
    public async Task<IActionResult> GetAllTipoTelefone()
    {
        try
        {
            // This follows the same pattern as the lists above: one awaited call, a
            // DefaultResponse wrapper on success, and 400 with the message on any exception.
            var model = await _service.GetAllTipoTelefone();
            return Ok(new DefaultResponse(model, new Response(1, "OK!", Array.Empty<object>(), null)));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpGet("api/TipoTelefone/{id:Guid}")]
    public async Task<IActionResult> GetByIdTipoTelefone(Guid id)
    {
        try
        {
            var model = await _service.GetByIdTipoTelefone(id);
            return Ok(new DefaultResponse(model, new Response(1, "OK!", Array.Empty<object>(), null)));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpGet("api/TipoFuncao")]
    public async Task<IActionResult> GetAllTipoFuncao()
    {
        try
        {
            var model = await _service.GetAllTipoFuncao();
            return Ok(new DefaultResponse(model, new Response(1, "OK!", Array.Empty<object>(), null)));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpGet("api/TipoFuncao/{id:Guid}")]
    public async Task<IActionResult> GetByIdTipoFuncao(Guid id)
    {
        try
        {
            var model = await _service.GetByIdTipoFuncao(id);
            return Ok(new DefaultResponse(model, new Response(1, "OK!", Array.Empty<object>(), null)));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpGet("api/Empresa")]
    public async Task<IActionResult> GetAllEmpresa()
    {
        try
        {
            // No scoping value is passed here. Whatever set of Empresa records the service returns
            // is sent as it is.
            var model = await _service.GetAllEmpresa();
            return Ok(new DefaultResponse(model, new Response(1, "OK!", Array.Empty<object>(), null)));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpGet("api/Empresa/{id:Guid}")]
    public async Task<IActionResult> GetByIdEmpresa(Guid id)
    {
        try
        {
            var model = await _service.GetByIdEmpresa(id);
            return Ok(new DefaultResponse(model, new Response(1, "OK!", Array.Empty<object>(), null)));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpGet("api/Telefone")]
    public async Task<IActionResult> GetAllTelefone()
    {
        try
        {
            // The Telefone list and the TipoTelefone list share the same envelope. Any link
            // between the two record kinds is resolved by the service, not by this controller.
            var model = await _service.GetAllTelefone();
            return Ok(new DefaultResponse(model, new Response(1, "OK!", Array.Empty<object>(), null)));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpGet("api/Telefone/{id:Guid}")]
    public async Task<IActionResult> GetByIdTelefone(Guid id)
    {
        try
        {
            var model = await _service.GetByIdTelefone(id);
            return Ok(new DefaultResponse(model, new Response(1, "OK!", Array.Empty<object>(), null)));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpGet("api/UsuarioCategoria")]
    public async Task<IActionResult> GetAllUsuarioCategoria()
    {
        try
        {
            // The UsuarioCategoria routes are separate from the Categoria routes because their
            // literal first segments differ. A GUID under api/Categoria never reaches this action.
            var model = await _service.GetAllUsuarioCategoria();
            return Ok(new DefaultResponse(model, new Response(1, "OK!", Array.Empty<object>(), null)));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpGet("api/UsuarioCategoria/{id:Guid}")]
    public async Task<IActionResult> GetByIdUsuarioCategoria(Guid id)
    {
        try
        {
            var model = await _service.GetByIdUsuarioCategoria(id);
            return Ok(new DefaultResponse(model, new Response(1, "OK!", Array.Empty<object>(), null)));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpGet("api/UnidadeMedida")]
    public async Task<IActionResult> GetAllUnidadeMedida()
    {
        try
        {
            // The service call takes no arguments, so two requests made in a row get the same data
            // unless the service's source changes between them.
            var model = await _service.GetAllUnidadeMedida();
            return Ok(new DefaultResponse(model, new Response(1, "OK!", Array.Empty<object>(), null)));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpGet("api/UnidadeMedida/{id:Guid}")]
    public async Task<IActionResult> GetByIdUnidadeMedida(Guid id)
    {
        try
        {
            var model = await _service.GetByIdUnidadeMedida(id);
            return Ok(new DefaultResponse(model, new Response(1, "OK!", Array.Empty<object>(), null)));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpGet("api/Indicador")]
    public async Task<IActionResult> GetAllIndicador()
    {
        try
        {
            // Unlike the other lists, this one is scoped by GetIdPropriedade() from the base
            // controller. That call is evaluated before the service call and inside the try, so if
            // it throws, the client also gets 400.
            var model = await _service.GetAllIndicador(GetIdPropriedade());
            // Both Indicador list actions use DefaultPaginatedResponse, while the Indicador
            // single-item action uses DefaultResponse.
            return Ok(new DefaultPaginatedResponse(model, new Response(1, "OK!", Array.Empty<object>(), null)));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    /// <summary>
    /// The {periodo:int} constraint admits any integer, including 0 and negative values, and passes
    /// it on with no range check here. A non-numeric segment such as x fails the match and yields
    /// 404. The literal GetIndicadoresPorPeriodo segment keeps this route apart from
    /// api/Indicador/{id:Guid}.
    /// </summary>
    [HttpGet("api/Indicador/GetIndicadoresPorPeriodo/{periodo:int}")]
    public async Task<IActionResult> GetIndicadoresPorPeriodo(int periodo)
    {
        try
        {
            // The argument order is periodo first, then the value from GetIdPropriedade. Swapping
            // them would change which value the service reads as the period.
            var model = await _service.GetIndicadoresPorPeriodo(periodo, GetIdPropriedade());
            return Ok(new DefaultPaginatedResponse(model, new Response(1, "OK!", Array.Empty<object>(), null)));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpGet("api/Indicador/{id:Guid}")]
    public async Task<IActionResult> GetByIdIndicador(Guid id)
    {
        try
        {
            // Unlike the two Indicador lists, this lookup goes by id alone, with no
            // GetIdPropriedade value passed in.
            var model = await _service.GetByIdIndicador(id);
            return Ok(new DefaultResponse(model, new Response(1, "OK!", Array.Empty<object>(), null)));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpGet("api/Conversao")]
    public async Task<IActionResult> GetAllConversao()
    {
        try
        {
            var model = await _service.GetAllConversao();
            return Ok(new DefaultResponse(model, new Response(1, "OK!", Array.Empty<object>(), null)));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpGet("api/Conversao/{id:Guid}")]
    public async Task<IActionResult> GetByIdConversao(Guid id)
    {
        try
        {
            // As with the other by-id actions, the result is not checked for null before it is
            // wrapped.
            var model = await _service.GetByIdConversao(id);
            return Ok(new DefaultResponse(model, new Response(1, "OK!", Array.Empty<object>(), null)));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpGet("api/TipoCampo")]
    public async Task<IActionResult> GetAllTipoCampo()
    {
        try
        {
            var model = await _service.GetAllTipoCampo();
            return Ok(new DefaultResponse(model, new Response(1, "OK!", Array.Empty<object>(), null)));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpGet("api/TipoCampo/{id:Guid}")]
    public async Task<IActionResult> GetByIdTipoCampo(Guid id)
    {
        try
        {
            // The shared success envelope is built once per request, and only the model differs
            // between these actions.
            var model = await _service.GetByIdTipoCampo(id);
            return Ok(new DefaultResponse(model, new Response(1, "OK!", Array.Empty<object>(), null)));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpGet("api/TipoColuna")]
    public async Task<IActionResult> GetAllTipoColuna()
    {
        try
        {
            var model = await _service.GetAllTipoColuna();
            return Ok(new DefaultResponse(model, new Response(1, "OK!", Array.Empty<object>(), null)));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpGet("api/TipoColuna/{id:Guid}")]
    public async Task<IActionResult> GetByIdTipoColuna(Guid id)
    {
        try
        {
            // The method has the same structure as every other by-id action: a Guid-constrained
            // route, one service call and the same catch.
            var model = await _service.GetByIdTipoColuna(id);
            return Ok(new DefaultResponse(model, new Response(1, "OK!", Array.Empty<object>(), null)));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpGet("api/Grupo")]
    public async Task<IActionResult> GetAllGrupo()
    {
        try
        {
            var model = await _service.GetAllGrupo();
            return Ok(new DefaultResponse(model, new Response(1, "OK!", Array.Empty<object>(), null)));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpGet("api/Grupo/{id:Guid}")]
    public async Task<IActionResult> GetByIdGrupo(Guid id)
    {
        try
        {
            // The Grupo and Subgrupo routes differ by their literal first segment, so the two
            // never collide.
            var model = await _service.GetByIdGrupo(id);
            return Ok(new DefaultResponse(model, new Response(1, "OK!", Array.Empty<object>(), null)));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    /// <summary>
    /// The route segment is spelled Subgrupo while the method names use SubGrupo. ASP.NET Core
    /// matches URLs case-insensitively, so api/subgrupo and api/SubGrupo both reach this action.
    /// </summary>
    [HttpGet("api/Subgrupo")]
    public async Task<IActionResult> GetAllSubGrupo()
    {
        try
        {
            var model = await _service.GetAllSubGrupo();
            return Ok(new DefaultResponse(model, new Response(1, "OK!", Array.Empty<object>(), null)));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpGet("api/Subgrupo/{id:Guid}")]
    public async Task<IActionResult> GetByIdSubGrupo(Guid id)
    {
        try
        {
            var model = await _service.GetByIdSubGrupo(id);
            return Ok(new DefaultResponse(model, new Response(1, "OK!", Array.Empty<object>(), null)));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpGet("api/Coluna")]
    public async Task<IActionResult> GetAllColuna()
    {
        try
        {
            var model = await _service.GetAllColuna();
            return Ok(new DefaultResponse(model, new Response(1, "OK!", Array.Empty<object>(), null)));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpGet("api/Coluna/{id:Guid}")]
    public async Task<IActionResult> GetByIdColuna(Guid id)
    {
        try
        {
            var model = await _service.GetByIdColuna(id);
            return Ok(new DefaultResponse(model, new Response(1, "OK!", Array.Empty<object>(), null)));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpGet("api/Item")]
    public async Task<IActionResult> GetAllItem()
    {
        try
        {
            var model = await _service.GetAllItem();
            return Ok(new DefaultResponse(model, new Response(1, "OK!", Array.Empty<object>(), null)));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    /// <summary>
    /// This route shares the api/Item prefix with GetNumItens. For example, GET
    /// api/Item/GetNumItens fails the Guid constraint here, and the literal route also takes
    /// precedence over a parameter segment, so the count action handles that request.
    /// </summary>
    [HttpGet("api/Item/{id:Guid}")]
    public async Task<IActionResult> GetByIdItem(Guid id)
    {
        try
        {
            var model = await _service.GetByIdItem(id);
            return Ok(new DefaultResponse(model, new Response(1, "OK!", Array.Empty<object>(), null)));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpGet("api/ItemDetalhe")]
    public async Task<IActionResult> GetAllItemDetalhe()
    {
        try
        {
            // ItemDetalhe has its own literal route prefix, so it never conflicts with the
            // api/Item routes.
            var model = await _service.GetAllItemDetalhe();
            return Ok(new DefaultResponse(model, new Response(1, "OK!", Array.Empty<object>(), null)));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpGet("api/ItemDetalhe/{id:Guid}")]
    public async Task<IActionResult> GetByIdItemDetalhe(Guid id)
    {
        try
        {
            var model = await _service.GetByIdItemDetalhe(id);
            return Ok(new DefaultResponse(model, new Response(1, "OK!", Array.Empty<object>(), null)));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpGet("api/IndicadorConfig")]
    public async Task<IActionResult> GetAllIndicadorConfig()
    {
        try
        {
            // The IndicadorConfig list takes no scoping value, unlike the Indicador lists that use
            // GetIdPropriedade.
            var model = await _service.GetAllIndicadorConfig();
            return Ok(new DefaultResponse(model, new Response(1, "OK!", Array.Empty<object>(), null)));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpGet("api/IndicadorConfig/{id:Guid}")]
    public async Task<IActionResult> GetByIdIndicadorConfig(Guid id)
    {
        try
        {
            var model = await _service.GetByIdIndicadorConfig(id);
            return Ok(new DefaultResponse(model, new Response(1, "OK!", Array.Empty<object>(), null)));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpGet("api/Projeto")]
    public async Task<IActionResult> GetAllProjeto()
    {
        try
        {
            // The result is passed through as it is, within the same DefaultResponse wrapper.
            var model = await _service.GetAllProjeto();
            return Ok(new DefaultResponse(model, new Response(1, "OK!", Array.Empty<object>(), null)));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpGet("api/Projeto/{id:Guid}")]
    public async Task<IActionResult> GetByIdProjeto(Guid id)
    {
        try
        {
            var model = await _service.GetByIdProjeto(id);
            return Ok(new DefaultResponse(model, new Response(1, "OK!", Array.Empty<object>(), null)));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpGet("api/AtividadeSubgrupo")]
    public async Task<IActionResult> GetAllAtividadeSubGrupo()
    {
        try
        {
            // The route segment is AtividadeSubgrupo while the service method is
            // GetAllAtividadeSubGrupo. The case-insensitive matching described for Subgrupo
            // applies here as well.
            var model = await _service.GetAllAtividadeSubGrupo();
            return Ok(new DefaultResponse(model, new Response(1, "OK!", Array.Empty<object>(), null)));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpGet("api/AtividadeSubgrupo/{id:Guid}")]
    public async Task<IActionResult> GetByIdAtividadeSubGrupo(Guid id)
    {
        try
        {
            var model = await _service.GetByIdAtividadeSubGrupo(id);
            return Ok(new DefaultResponse(model, new Response(1, "OK!", Array.Empty<object>(), null)));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpGet("api/AtividadeItem")]
    public async Task<IActionResult> GetAllAtividadeItem()
    {
        try
        {
            // The method has the same single-call structure as the other lists: no parameters and
            // no paging input.
            var model = await _service.GetAllAtividadeItem();
            return Ok(new DefaultResponse(model, new Response(1, "OK!", Array.Empty<object>(), null)));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpGet("api/AtividadeItem/{id:Guid}")]
    public async Task<IActionResult> GetByIdAtividadeItem(Guid id)
    {
        try
        {
            var model = await _service.GetByIdAtividadeItem(id);
            return Ok(new DefaultResponse(model, new Response(1, "OK!", Array.Empty<object>(), null)));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpGet("api/AnaliseConsistencia")]
    public async Task<IActionResult> GetAllAnaliseConsistencia()
    {
        try
        {
            // Exceptions raised while the service builds this result are handled the same way as
            // elsewhere: 400 with the message.
            var model = await _service.GetAllAnaliseConsistencia();
            return Ok(new DefaultResponse(model, new Response(1, "OK!", Array.Empty<object>(), null)));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpGet("api/AnaliseConsistencia/{id:Guid}")]
    public async Task<IActionResult> GetByIdAnaliseConsistencia(Guid id)
    {
        try
        {
            var model = await _service.GetByIdAnaliseConsistencia(id);
            return Ok(new DefaultResponse(model, new Response(1, "OK!", Array.Empty<object>(), null)));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpGet("api/AtividadeIndicador")]
    public async Task<IActionResult> GetAllAtividadeIndicador()
    {
        try
        {
            // The AtividadeIndicador list is not scoped by GetIdPropriedade, unlike the Indicador
            // lists.
            var model = await _service.GetAllAtividadeIndicador();
            return Ok(new DefaultResponse(model, new Response(1, "OK!", Array.Empty<object>(), null)));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpGet("api/AtividadeIndicador/{id:Guid}")]
    public async Task<IActionResult> GetByIdAtividadeIndicador(Guid id)
    {
        try
        {
            var model = await _service.GetByIdAtividadeIndicador(id);
            return Ok(new DefaultResponse(model, new Response(1, "OK!", Array.Empty<object>(), null)));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpGet("api/Item/GetNumItens")]
    public async Task<IActionResult> GetNumItens()
    {
        try
        {
            var model = await _service.GetNumItens();
            // This is the only action that returns its result without an envelope. Callers of
            // api/Item/GetNumItens read the raw value instead of the DefaultResponse shape used by
            // api/Item.
            return Ok(model);
        }
        catch (Exception ex)
        {
            // Failures still use the DefaultResponse envelope, so the success body and the error
            // body of this endpoint have different shapes.
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }
}
