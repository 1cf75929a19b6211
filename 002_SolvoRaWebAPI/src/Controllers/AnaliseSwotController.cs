/*
 * Exposes HTTP endpoints for SWOT analyses and their history records, each handing its route or
 * body values to the injected IAnaliseSwotService. What comes back is wrapped in a
 * DefaultResponse, or a DefaultPaginatedResponse for the Planejamento lookups, with code 1 and
 * "OK!". Writes first attach the caller from LoggedInUserId() on the base controller: Create sets
 * it on the request, and Delete passes it next to the record id. The Planejamento lookups also
 * send GetIdPropriedade() with the route id. An exception thrown inside any action becomes a 400
 * whose body holds only the exception message.
 */
using System.ComponentModel.DataAnnotations;
using SolvoRa.Application.Dtos.Planejamento;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Application.Requests.AnaliseSwot;
using SolvoRa.WebAPI.Responses;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;

namespace SolvoRa.WebAPI.Controllers;

[ApiController]
[SwaggerTag("Operações de Central de Mensagens - CMS")]
public class AnaliseSwotController : ApiBaseController
{
    /// <summary>
    /// Set once in the constructor by ASP.NET Core dependency injection and never reassigned; every
    /// action in this controller reaches its data through it.
    /// </summary>
    private readonly IAnaliseSwotService _service;

    public AnaliseSwotController(IAnaliseSwotService service)
    {
        _service = service;
    }

    /// <summary>
    /// Serviço para criar uma nova Análise SWOT.
    /// </summary>
    [HttpPost]
    [Route("api/AnaliseSwot")]
    public async Task<IActionResult> Create([FromBody] [Required] AnaliseSwotRequest request)
    {
        try
        {
            // The user is stored on the request before Create runs, so the service receives the
            // request already carrying it.
            request.SetUser(LoggedInUserId());

            var result = await _service.Create(request);

            return Ok(new DefaultResponse(result, new Response(1, "OK!")));
        }
        catch (Exception ex)
        {
            // Any exception, whether from SetUser or from the service, becomes a 400 that carries
            // only ex.Message.
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    /// <summary>
    /// Serviço para retornar dados de analise SWOT Hsitorico.
    /// </summary>
    [HttpGet]
    [Route("api/AnaliseSwotHis")]
    public async Task<IActionResult> GetAllAnaliseSwotHis()
    {
        try
        {
            var result = await _service.GetAllAnaliseSwotHis();
            return Ok(new DefaultResponse(result, new Response(1, "OK!")));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    /// <summary>
    /// Serviço para retornar dados de analise SWOT Hsitorico.
    /// </summary>
    [HttpGet]
    [Route("api/AnaliseSwotHis/Planejamento/{id:Guid}")]
    public IActionResult GetAnaliseSwotHisPlanejamento(Guid id)
    {
        try
        {
            // This call is not awaited: the service result goes straight into a paginated
            // response, with the route id and the value from GetIdPropriedade() as arguments.
            var result = _service.GetAnaliseSwotHisPlanejamento(id, GetIdPropriedade());
            return Ok(new DefaultPaginatedResponse(result, new Response(1, "OK!")));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    /// <summary>
    /// Serviço para retornar dados de analise SWOT Hsitorico.
    /// </summary>
    [HttpGet]
    [Route("api/AnaliseSwotHis/{id:Guid}")]
    public async Task<IActionResult> GetByIdAnaliseSwotHis(Guid id)
    {
        // The {id:Guid} constraint means a path segment that is not a Guid does not match this
        // route at all, so such a request never reaches this method.
        try
        {
            var result = await _service.GetByIdAnaliseSwotHis(id);
            return Ok(new DefaultResponse(result, new Response(1, "OK!")));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    /// <summary>
    /// Serviço para trazer em detalhe os dados de analise SWOT.
    /// </summary>
    [HttpGet]
    [Route("api/AnaliseSwot/{id:Guid}")]
    public async Task<IActionResult> GetByIdAnaliseSwot(Guid id)
    {
        try
        {
            var result = await _service.GetByIdAnaliseSwot(id);
            return Ok(new DefaultResponse(result, new Response(1, "OK!")));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    /// <summary>
    /// Serviço para atualizar Analise Swot.
    /// </summary>
    [HttpPut]
    [Route("api/AnaliseSwot/{id:Guid}")]
    public async Task<IActionResult> UpdateByIdAnaliseSwot(
        [FromBody] [Required] AnaliseSwotReturnDto dto,
        [FromRoute] Guid id
    )
    {
        try
        {
            // The route id must equal the body's RowId. For example, PUT api/AnaliseSwot/{A} with
            // RowId B returns a 400 before the service is called, so the route cannot name one
            // record while the body carries another.
            if (dto.RowId != id)
            {
                return BadRequest(new DefaultResponse("O RowId da request deve ser igual ao Guid da rota."));
            }

            // Only the dto is passed, because its RowId has already been checked against the route
            // id above.
            var result = await _service.UpdateByIdAnaliseSwot(dto);
            return Ok(new DefaultResponse(result, new Response(1, "OK!")));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    /// <summary>
    /// Serviço para deletar Análise SWOT.
    /// </summary>
    [HttpDelete]
    [Route("api/AnaliseSwot/{id:Guid}")]
    public async Task<IActionResult> DeleteByIdAnaliseSwot(Guid id)
    {
        try
        {
            // The logged-in user id travels with the record id, and the success payload is null
            // with a fixed deletion message.
            await _service.DeleteByIdAnaliseSwot(id, LoggedInUserId());
            return Ok(new DefaultResponse(null, new Response(1, "O registro foi excluído com sucesso!")));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    /// <summary>
    /// Serviço para retornar dados de analise SWOT.
    /// </summary>
    [HttpGet]
    [Route("api/AnaliseSwot/Planejamento/{id:Guid}")]
    public IActionResult GetAnaliseSwotPlanejamento(Guid id)
    {
        try
        {
            // Works like the history variant: a synchronous call with the route id and
            // GetIdPropriedade(), and the result wrapped as paginated.
            var result = _service.GetAnaliseSwotPlanejamento(id, GetIdPropriedade());
            return Ok(new DefaultPaginatedResponse(result, new Response(1, "OK!")));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    /// <summary>
    /// Serviço para retornar todos os dados de Análise SWOT.
    /// </summary>
    [HttpGet]
    [Route("api/AnaliseSwot")]
    public async Task<IActionResult> GetAllAnaliseSwot()
    {
        try
        {
            var result = await _service.GetAllAnaliseSwot();
            return Ok(new DefaultResponse(result, new Response(1, "OK!")));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }
}
