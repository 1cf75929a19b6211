/*
 * Endpoints for cut-with-transfer records. Each action calls one ICorteTransferenciaService
 * method, wraps the result in a response envelope with code 1 and a message, and maps any
 * exception to 400 with its message. Listing and creation are scoped by the inherited
 * GetIdPropriedade value, while update, delete and restore work on record ids. Deleted records can
 * be listed through the ApenasExcluidos route, and DesfazerExclusao sends an array of ids together
 * with the user id to the service for restoration.
 */
using SolvoRa.Application.Dtos.CorteTransferencia;
using SolvoRa.Application.Dtos.Propriedade;
using SolvoRa.Application.Interfaces.Services;
using System.ComponentModel.DataAnnotations;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;

namespace SolvoRa.WebAPI.Controllers;

[ApiController, SwaggerTag("Operações de Corte Transferência")]
public class CorteTransferenciaController : ApiBaseController
{
    #region Global 

    private readonly ICorteTransferenciaService _service;

    public CorteTransferenciaController(ICorteTransferenciaService service)
    {
        _service = service;
    }

    #endregion
    /// <summary>
    /// Endpoint para listar todos os CorteTransferencias.
    /// </summary>
    /// <returns></returns>
    [HttpGet, Route("api/CorteTransferencia")]
    public async Task<IActionResult> GetAllCorteTransferencia()
    {
        try
        {
            // Lists by the property id from the base controller, wrapped in
            // DefaultPaginatedResponse.
            var result = await _service.GetAllCorteTransferencia(GetIdPropriedade());
            return Ok(new Responses.DefaultPaginatedResponse(result, new Responses.Response(1, "OK!")));
        }
        catch (Exception e)
        {
            return BadRequest(new Responses.DefaultResponse(e.Message));
        }

    }

    /// <summary>
    /// Endpoint para listar todos os CorteTransferencias.
    /// </summary>
    /// <returns></returns>
    [HttpGet, Route("api/CorteTransferencia/ApenasExcluidos/{apenasExcluidos}")]
    public async Task<IActionResult> GetCorteTransferenciaApenasExcluidos([FromRoute] bool? apenasExcluidos)
    {
        try
        {
            // The nullable apenasExcluidos flag goes to the service unchanged together with the
            // property id; how true, false and null differ is decided there.
            var result = await _service.GetCorteTransferenciaApenasExcluidos(GetIdPropriedade(), apenasExcluidos);
            return Ok(new Responses.DefaultPaginatedResponse(result, new Responses.Response(1, "OK!")));
        }
        catch (Exception e)
        {
            return BadRequest(new Responses.DefaultResponse(e.Message));
        }

    }

    /// <summary>
    /// Endpoint para criar um novo registro de Corte Transferencia.
    /// </summary>
    /// <param name="dto"></param>
    /// <returns></returns>
    [HttpPost, Route("api/CorteTransferencia")]
    public async Task<IActionResult> CreateCorteTransferencia([FromBody, Required]CreateCorteTransferenciaDto dto)
    {
        try
        {
            // The user id is set on the DTO before the service call so creation is recorded
            // against the logged-in user.
            dto.SetUser(LoggedInUserId());
            var result = await _service.CreateCorteTransferencia(GetIdPropriedade(), dto);
            return Ok(new Responses.DefaultResponse(result, new Responses.Response(1, "O registro foi salvo com sucesso!")));
        }
        catch (Exception e)
        {
            return BadRequest(new Responses.DefaultResponse(e.Message));
        }
    }

    /// <summary>
    /// Endpoint para deletar um novo registro de Corte Transferencia..
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    [HttpDelete, Route("api/CorteTransferencia/{id:Guid}")]
    public async Task<IActionResult> DeleteCorteTransferencia([FromRoute, Required] Guid id)
    {
        try
        {
            // Delete passes the record id and the logged-in user id; DesfazerExclusao below
            // mirrors this with an array of ids.
            await _service.DeleteCorteTransferencia(id, LoggedInUserId());
            return Ok(new Responses.DefaultResponse(null, new Responses.Response(1, "O registro foi excluído com sucesso!")));
        }
        catch (Exception e)
        {
            return BadRequest(new Responses.DefaultResponse(e.Message));
        }
    }

    /// <summary>
    /// Endpoint para editar o corte com transferencia.
    /// </summary>
    /// <param name="id"></param>
    /// <param name="dto"></param>
    /// <returns></returns>
    [HttpPut, Route("api/CorteTransferencia/{id:Guid}")]
    public async Task<IActionResult> UpdateCorteTransferencia([FromRoute, Required] Guid id, [FromBody, Required] UpdateCorteTransferenciaDto dto)
    {
        try
        {
            // Same order as create: stamp the user first, then update the record found by the
            // route id, with no property id passed.
            dto.SetUser(LoggedInUserId());
            var result = await _service.UpdateCorteTransferencia(id, dto);
            return Ok(new Responses.DefaultResponse(result, new Responses.Response(1, "O registro foi salvo com sucesso!")));
        }
        catch (Exception e)
        {
            return BadRequest(new Responses.DefaultResponse(e.Message));
        }
    }

    /// <summary>
    /// Endpoint para desfazer a exclusão do registro.
    /// </summary>
    /// <param name="ids"></param>
    /// <returns></returns>
    [HttpPost, Route("api/CorteTransferencia/DesfazerExclusao")]
    public async Task<IActionResult> DesfazerExclusao([FromBody, Required] Guid[] ids)
    {
        try
        {
            // The whole array from the body goes to the service in a single call, so handling of
            // an empty array, duplicate ids or ids that are not deleted is left to the service.
            await _service.DesfazerExclusao(ids, LoggedInUserId());
            // On success the payload is null and only the restore message is returned.
            return Ok(new Responses.DefaultResponse(null, new Responses.Response(1, "O registro foi restaurado com sucesso!")));
        }
        catch (Exception e)
        {
            return BadRequest(new Responses.DefaultResponse(e.Message));
        }
    }
}
