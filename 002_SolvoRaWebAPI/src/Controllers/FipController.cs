/*
 * Exposes the FIP reference tables, areas, recommendations, polygons, activities and map-file
 * uploads as HTTP endpoints, each one a thin pass-through to IFipService. Every action follows the
 * same shape: it fills in values the caller doesn't send (user id from LoggedInUserId, property id
 * from GetIdPropriedade, both inherited from ApiBaseController), awaits one service call, and
 * wraps the result in a DefaultResponse or DefaultPaginatedResponse with status code 1. Any
 * exception is turned into a 400 carrying only its message. Actions share no state beyond the
 * injected service, so they can be called in any order.
 */
using SolvoRa.Application.Dtos.Fip;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Application.Requests.Fip;
using SolvoRa.WebAPI.Responses;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;

namespace SolvoRa.WebAPI.Controllers;

/// <summary>
/// With ApiController, a body that fails model binding or validation is answered with a 400 before
/// the action runs. The try/catch blocks therefore only see exceptions from the service or the
/// base-class helpers. Each action carries its own full route, since there is no controller-level
/// prefix.
/// </summary>
[ApiController]
[SwaggerTag("Operações de FIP")]
public class FipController(IFipService service) : ApiBaseController
{
    /// <summary>
    /// Holds the injected service for the controller's lifetime; every action reads it and nothing
    /// reassigns it.
    /// </summary>
    private readonly IFipService _service = service;

    /// <summary>
    /// The list is wrapped in DefaultPaginatedResponse with code 1, "OK!", an empty collection and
    /// null. An empty list from the service still yields 200.
    /// </summary>
    [HttpGet]
    [Route("api/FipGrupoRecomendacao")]
    public async Task<IActionResult> GetAllFipGrupoRecomendacao()
    {
        try
        {
            List<FipGrupoRecomendacaoReturnDto> response = await _service.GetAllFipGrupoRecomendacao();
            return Ok(new DefaultPaginatedResponse(response, new Response(1, "OK!", [], null)));
        }
        catch (Exception ex)
        {
            // Every action here catches all exceptions the same way: a 400 whose body holds only
            // ex.Message. The exception type and stack trace are not returned, so callers see
            // identical status codes for "not found", validation and infrastructure failures.
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    /// <summary>
    /// The Guid route constraint means a segment that isn't a Guid doesn't match this route at all,
    /// so the action never runs for it.
    /// </summary>
    [HttpGet]
    [Route("api/FipGrupoRecomendacao/{id:Guid}")]
    public async Task<IActionResult> GetByIdFipGrupoRecomendacao(Guid id)
    {
        try
        {
            FipGrupoRecomendacaoReturnDto? response = await _service.GetByIdFipGrupoRecomendacao(id);
            // No null check is made, so an unknown id returns 200 with a null payload rather than
            // a 404.
            return Ok(new DefaultResponse(response, new Response(1, "OK!", [], null)));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpGet]
    [Route("api/FipSubgrupoRecomendacao")]
    public async Task<IActionResult> GetAllFipSubGrupoRecomendacao()
    {
        try
        {
            // Same pattern as the group list: the whole table is returned, wrapped in the
            // paginated envelope, with no paging arguments passed to the service.
            List<FipSubGrupoRecomendacaoReturnDto> response = await _service.GetAllFipSubGrupoRecomendacao();
            return Ok(new DefaultPaginatedResponse(response, new Response(1, "OK!", [], null)));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpGet]
    [Route("api/FipSubgrupoRecomendacao/{id:Guid}")]
    public async Task<IActionResult> GetByIdFipSubGrupoRecomendacao(Guid id)
    {
        try
        {
            FipSubGrupoRecomendacaoReturnDto? response = await _service.GetByIdFipSubGrupoRecomendacao(id);
            return Ok(new DefaultResponse(response, new Response(1, "OK!", [], null)));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpGet]
    [Route("api/FipClassificacao")]
    public async Task<IActionResult> GetAllFipClassificacao()
    {
        try
        {
            // Classification list; the property id is not passed, so every caller gets the same
            // set.
            List<FipClassificacaoReturnDto> response = await _service.GetAllFipClassificacao();
            return Ok(new DefaultPaginatedResponse(response, new Response(1, "OK!", [], null)));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpGet]
    [Route("api/FipClassificacao/{id:Guid}")]
    public async Task<IActionResult> GetByIdFipClassificacao(Guid id)
    {
        try
        {
            FipClassificacaoReturnDto? response = await _service.GetByIdFipClassificacao(id);
            return Ok(new DefaultResponse(response, new Response(1, "OK!", [], null)));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpGet]
    [Route("api/FipEstrategia")]
    public async Task<IActionResult> GetAllFipEstrategia()
    {
        try
        {
            List<FipEstrategiaReturnDto> response = await _service.GetAllFipEstrategia();
            // Unlike the group, subgroup, classification, area and status lists, this list is
            // wrapped in a plain DefaultResponse, not DefaultPaginatedResponse. Clients read a
            // different envelope shape here.
            return Ok(new DefaultResponse(response, new Response(1, "OK!", [], null)));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpGet]
    [Route("api/FipEstrategia/{id:Guid}")]
    public async Task<IActionResult> GetByIdFipEstrategia(Guid id)
    {
        try
        {
            // Although it is looked up by id, the service returns a list. An id may yield several
            // entries, or an empty list when nothing matches, and both are answered with 200.
            List<FipEstrategiaReturnDto> response = await _service.GetByIdFipEstrategia(id);
            return Ok(new DefaultResponse(response, new Response(1, "OK!", [], null)));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpGet]
    [Route("api/FipArea")]
    public async Task<IActionResult> GetAllFipArea()
    {
        try
        {
            // Areas are the one reference list scoped by the current property: the value from
            // GetIdPropriedade is handed to the service, so callers only see their own property's
            // areas.
            var response = await _service.GetAllFipArea(GetIdPropriedade());
            return Ok(new DefaultPaginatedResponse(response, new Response(1, "OK!", [], null)));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpPost]
    [Route("api/FipArea")]
    public async Task<IActionResult> CreateFipArea([FromBody] FipAreaRequest request)
    {
        try
        {
            // The user is stamped onto the request before the property, and both come from the
            // base controller, not from the body.
            request.SetUser(LoggedInUserId());
            // Any CodPropriedade sent in the body is overwritten, so an area is always created
            // under the caller's current property.
            request.CodPropriedade = GetIdPropriedade();
            // The overload of Create is picked by the FipAreaRequest type. It yields the new
            // area's Guid, which is returned as the payload.
            Guid response = await _service.Create(request);
            return Ok(new DefaultResponse(response, new Response(1, "OK!", [], null)));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpPut]
    [Route("api/FipArea/{id:Guid}")]
    public async Task<IActionResult> UpdateFipArea([FromRoute] Guid id, [FromBody] FipAreaRequest request)
    {
        try
        {
            request.SetUser(LoggedInUserId());
            // As on create, the property is forced to the current one. The row to change is
            // identified only by the route id, not by anything in the body.
            request.CodPropriedade = GetIdPropriedade();
            bool response = await _service.Update(id, request);
            return Ok(new DefaultResponse(response, new Response(1, "OK!", [], null)));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpGet]
    [Route("api/FipArea/Classificacao/{id:Guid}")]
    public async Task<IActionResult> GetByIdFipAreaClassificacao(Guid id)
    {
        try
        {
            // Filters in memory: all areas of the current property are loaded, then kept only
            // where CodFipClassificacao equals the route id. For example, with three areas
            // classified A, A and B and id = A, two areas are returned. An id matching none gives
            // an empty collection with 200.
            var classificacao = (await _service.GetAllFipArea(GetIdPropriedade()))
                .Where(a => a.CodFipClassificacao == id);
            
            // The Where result is lazy; it is enumerated when the response body is serialized,
            // after this method has returned.
            return Ok(new DefaultResponse(classificacao, new Response(1, "OK!", [], null)));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpGet]
    [Route("api/FipArea/{id:Guid}")]
    public async Task<IActionResult> GetByIdFipArea(Guid id)
    {
        try
        {
            // Only the id is passed here. Unlike the area list, no property value goes to the
            // service, so scoping depends on the service itself.
            FipAreaReturnDto? response = await _service.GetByIdFipArea(id);
            return Ok(new DefaultResponse(response, new Response(1, "OK!", [], null)));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpGet]
    [Route("api/FipAreaEstrategia")]
    public async Task<IActionResult> GetAllFipAreaEstrategia()
    {
        try
        {
            // Returned in a plain DefaultResponse, and not filtered by property.
            List<FipAreaEstrategiaReturnDto> response = await _service.GetAllFipAreaEstrategia();
            return Ok(new DefaultResponse(response, new Response(1, "OK!", [], null)));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpGet]
    [Route("api/FipAreaEstrategia/{id:Guid}")]
    public async Task<IActionResult> GetByIdFipAreaEstrategia(Guid id)
    {
        try
        {
            FipAreaEstrategiaReturnDto response = await _service.GetByIdFipAreaEstrategia(id);
            return Ok(new DefaultResponse(response, new Response(1, "OK!", [], null)));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpGet]
    [Route("api/FipStatusRecomendacao")]
    public async Task<IActionResult> GetAllFipStatusRecomendacao()
    {
        try
        {
            // Status list uses the paginated envelope, like the group and classification lists.
            List<FipStatusRecomendacaoReturnDto> response = await _service.GetAllFipStatusRecomendacao();
            return Ok(new DefaultPaginatedResponse(response, new Response(1, "OK!", [], null)));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpGet]
    [Route("api/FipStatusRecomendacao/{id:Guid}")]
    public async Task<IActionResult> GetByIdFipStatusRecomendacao(Guid id)
    {
        try
        {
            FipStatusRecomendacaoReturnDto response = await _service.GetByIdFipStatusRecomendacao(id);
            return Ok(new DefaultResponse(response, new Response(1, "OK!", [], null)));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpGet]
    [Route("api/FipRecomendacao")]
    public async Task<IActionResult> GetAllFipRecomendacao()
    {
        try
        {
            // Recommendations are listed without a property filter and in a plain DefaultResponse.
            List<FipRecomendacaoReturnDto> response = await _service.GetAllFipRecomendacao();
            return Ok(new DefaultResponse(response, new Response(1, "OK!", [], null)));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpGet]
    [Route("api/FipRecomendacao/{id:Guid}")]
    public async Task<IActionResult> GetByIdFipRecomendacao(Guid id)
    {
        try
        {
            FipRecomendacaoReturnDto response = await _service.GetByIdFipRecomendacao(id);
            return Ok(new DefaultResponse(response, new Response(1, "OK!", [], null)));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpPost]
    [Route("api/FipRecomendacao/Save/{id:Guid}")]
    public async Task<IActionResult> SaveFipRecomendacao(Guid id, [FromBody] FipRecomendacaoDto recomendacao)
    {
        try
        {
            // The service receives the route id, the current user, the current property and the
            // body, in that order. It returns a Guid that becomes the payload.
            Guid response = await _service.SaveFipRecomendacao(id, LoggedInUserId(), GetIdPropriedade(), recomendacao);
            return Ok(new DefaultResponse(response, new Response(1, "OK!", [], null)));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpGet]
    [Route("api/FipRecomendacao/GetByArea/{id:Guid}")]
    public async Task<IActionResult> GetByFipAreaRecomendacao(Guid id)
    {
        try
        {
            // The route id here is an area id, not a recommendation id; the service returns the
            // area's recommendation or null. A null result is still answered with 200.
            FipRecomendacaoReturnDto? response = await _service.GetByFipAreaRecomendacao(id);
            return Ok(new DefaultResponse(response, new Response(1, "OK!", [], null)));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpGet]
    [Route("api/FipPoligono")]
    public async Task<IActionResult> GetAllFipPoligono()
    {
        try
        {
            // Polygons are listed for the current property only.
            List<FipPoligonoReturnDto> response = await _service.GetAllFipPoligono(GetIdPropriedade());
            return Ok(new DefaultResponse(response, new Response(1, "OK!", [], null)));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    /// <summary>
    /// This Create is overloaded with the activity Create further down. ASP.NET tells them apart by
    /// their routes, and the service call is chosen by the request type.
    /// </summary>
    [HttpPost]
    [Route("api/FipPoligono")]
    public async Task<IActionResult> Create([FromBody] FipPoligonoRequest request)
    {
        try
        {
            // Only the user is stamped. Unlike FipArea, no property id is forced, so the body's
            // own values go to the service.
            request.SetUser(LoggedInUserId());
            // This Create overload returns the full polygon DTO rather than just a Guid.
            FipPoligonoReturnDto response = await _service.Create(request);
            return Ok(new DefaultResponse(response, new Response(1, "OK!", [], null)));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpGet]
    [Route("api/FipPoligono/{id:Guid}")]
    public async Task<IActionResult> GetByIdFipPoligono(Guid id)
    {
        try
        {
            FipPoligonoReturnDto response = await _service.GetByIdFipPoligono(id);
            return Ok(new DefaultResponse(response, new Response(1, "OK!", [], null)));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpPut]
    [Route("api/FipPoligono/{id:Guid}")]
    public async Task<IActionResult> Update([FromRoute] Guid id, [FromBody] FipPoligonoRequest request)
    {
        try
        {
            request.SetUser(LoggedInUserId());
            // Update returns the updated polygon DTO, not a bool as the area and activity updates
            // do.
            FipPoligonoReturnDto response = await _service.Update(id, request);
            return Ok(new DefaultResponse(response, new Response(1, "OK!", [], null)));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpDelete]
    [Route("api/FipPoligono/{id:Guid}")]
    public async Task<IActionResult> DeletePoligono(Guid id)
    {
        try
        {
            // The current user id is passed with the id, so the service can record who deleted the
            // polygon. It reports the outcome as a bool.
            bool response = await _service.DeletePoligono(id, LoggedInUserId());
            return Ok(new DefaultResponse(response, new Response(1, "OK!", [], null)));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpGet]
    [Route("api/FipHisPoligono")]
    public async Task<IActionResult> GetAllFipHisPoligono()
    {
        try
        {
            // Historic polygons are listed in full, without a property filter.
            List<FipHisPoligonoReturnDto> response = await _service.GetAllFipHisPoligono();
            return Ok(new DefaultResponse(response, new Response(1, "OK!", [], null)));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpGet]
    [Route("api/FipHisPoligono/{id:Guid}")]
    public async Task<IActionResult> GetByIdFipHisPoligono(Guid id)
    {
        try
        {
            FipHisPoligonoReturnDto response = await _service.GetByIdFipHisPoligono(id);
            return Ok(new DefaultResponse(response, new Response(1, "OK!", [], null)));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpGet]
    [Route("api/FipTipoAtividade")]
    public async Task<IActionResult> GetAllFipTipoAtividade()
    {
        try
        {
            // Activity types list, wrapped in a plain DefaultResponse.
            List<FipTipoAtividadeReturnDto> response = await _service.GetAllFipTipoAtividade();
            return Ok(new DefaultResponse(response, new Response(1, "OK!", [], null)));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpGet]
    [Route("api/FipTipoAtividade/{id:Guid}")]
    public async Task<IActionResult> GetByIdFipTipoAtividade(Guid id)
    {
        try
        {
            FipTipoAtividadeReturnDto response = await _service.GetByIdFipTipoAtividade(id);
            return Ok(new DefaultResponse(response, new Response(1, "OK!", [], null)));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpGet]
    [Route("api/FipAtividadeRealizada")]
    public async Task<IActionResult> GetAllFipAtividadeRealizada()
    {
        try
        {
            // All performed activities, with no property or area filter; the ByArea route below
            // narrows them.
            List<FipAtividadeRealizadaReturnDto> response = await _service.GetAllFipAtividadeRealizada();
            return Ok(new DefaultResponse(response, new Response(1, "OK!", [], null)));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpPost]
    [Route("api/FipAtividadeRealizada")]
    public async Task<IActionResult> Create([FromBody] FipAtividadesRealizadasRequest request)
    {
        try
        {
            request.SetUser(LoggedInUserId());
            // The new activity's Guid is returned. The success message differs from the usual
            // "OK!", so clients must not compare against a fixed text.
            Guid response = await _service.Create(request);
            return Ok(new DefaultResponse(response, new Response(1, "O registro foi salvo com sucesso!", [], null)));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    [HttpGet]
    [Route("api/FipAtividadeRealizada/ByArea/{id:Guid}")]
    public async Task<IActionResult> GetByIdFipAtividadeRealizada(Guid id)
    {
        try
        {
            // Despite its name, this action takes an area id from the ByArea route and returns
            // that area's list of activities. The list is empty when there are none.
            List<FipAtividadeRealizadaReturnDto> response = await _service.GetByIdFipAtividadeRealizada(id);
            return Ok(new DefaultResponse(response, new Response(1, "OK!", [], null)));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }
    
    [HttpPost]
    [Route("api/FipArea/ArquivoWebAmbiente/{id:Guid}")]
    public async Task<IActionResult> UploadWebAmbiente(Guid id, IFormFile files)
    {
        try
        {
            using MemoryStream stream = new();
            await files.CopyToAsync(stream);
            stream.Position = 0; // Importante: redefine o ponteiro para o início do arquivo
            
            // The request carries the uploaded form file itself, with RowId set to the route id.
            FipArquivoMapaRequest request = new ()
            {
                Arquivo = files,
                RowId = id
            };
            
            request.SetUser(LoggedInUserId());
            Guid response = await _service.UploadWebAmbiente(request);
            // The service's Guid result is returned together with a fixed upload success message.
            return Ok(new DefaultResponse(response, new Response(1, "Arquivo enviado com sucesso!", [], null)));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }
    
    [HttpPost]
    [Route("api/FipPoligono/ArquivoMapas/{codPropriedade:Guid}")]
    public async Task<IActionResult> UploadKmlPropriedade(Guid codPropriedade, IFormFile file)
    {
        try
        {
            using MemoryStream stream = new();
            await file.CopyToAsync(stream);
            stream.Position = 0; // Importante: redefine o ponteiro para o início do arquivo

            FipArquivoMapaRequest request = new ()
            {
                Arquivo = file,
                RowId = codPropriedade
            };
            
            request.SetUser(LoggedInUserId());
            // Passing null as the area makes this a property-level KML upload. The area-level
            // variant below passes a real area id through the same service method.
            Guid response = await _service.UploadKml(codPropriedade, null, request);
            return Ok(new DefaultResponse(response, new Response(1, "Arquivo enviado com sucesso!", [], null)));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }
    
    [HttpPost]
    [Route("api/FipPoligono/ArquivoMapas/{codPropriedade:Guid}/{codFipArea:Guid}")]
    public async Task<IActionResult> UploadKmlArea(Guid codPropriedade, Guid codFipArea, IFormFile file)
    {
        try
        {
            using MemoryStream stream = new();
            await file.CopyToAsync(stream);
            stream.Position = 0; // Importante: redefine o ponteiro para o início do arquivo

            // RowId is still the property id. The area id reaches the service only through the
            // separate codFipArea argument.
            FipArquivoMapaRequest request = new ()
            {
                Arquivo = file,
                RowId = codPropriedade
            };
            
            request.SetUser(LoggedInUserId());
            Guid response = await _service.UploadKml(codPropriedade, codFipArea, request);
            return Ok(new DefaultResponse(response, new Response(1, "Arquivo enviado com sucesso!", [], null)));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }
    
    [HttpPut]
    [Route("api/FipAtividadeRealizada/{id:Guid}")]
    public async Task<IActionResult> Update([FromRoute] Guid id, [FromBody] FipAtividadesRealizadasRequest request)
    {
        try
        {
            request.SetUser(LoggedInUserId());
            // Update for activities reports success as a bool. The row is chosen by the route id
            // and the user is stamped beforehand.
            bool response = await _service.Update(id, request);
            return Ok(new DefaultResponse(response, new Response(1, "OK!", [], null)));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }
    
    [HttpDelete]
    [Route("api/FipAtividadeRealizada/{id:Guid}")]
    public async Task<IActionResult> DeleteAtividadesRealizadas(Guid id)
    {
        try
        {
            bool response = await _service.DeleteAtividadesRealizadas(id, LoggedInUserId());
            // This success response uses the single-argument DefaultResponse constructor, with no
            // Response object attached. Its body shape therefore differs from every other 200 in
            // this controller.
            return Ok(new DefaultResponse(response));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }
}
