/*
 * Exposes user management over IUsuarioService: list, get by id, create, update, delete and a CPF
 * existence check. Each action makes one awaited service call and wraps its result in a
 * DefaultResponse with code 1 and "OK!"; on any exception it returns 400 with the exception
 * message. None of these calls passes GetIdPropriedade. Create, update and delete carry
 * LoggedInUserId, either on the request object or as an argument.
 */
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Application.Requests.Usuario;
using SolvoRa.WebAPI.Responses;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using System.ComponentModel.DataAnnotations;

namespace SolvoRa.WebAPI.Controllers;

[ApiController]
[SwaggerTag("Operações de usuário")]
public class UsuarioController : ApiBaseController
{
    private readonly IUsuarioService _service;

    public UsuarioController(IUsuarioService service)
    {
        _service = service;
    }

    [HttpGet, Route("api/Usuario")]
    public async Task<IActionResult> GetAll()
    {
        try
        {
            var retorno = await _service.GetAll();
            return Ok(new DefaultResponse(retorno, new Response(1, "OK!")));
        }
        catch (Exception e)
        {
            return BadRequest(new DefaultResponse(e.Message));
        }
    }



    [HttpGet, Route("api/Usuario/{id:Guid}")]
    public async Task<IActionResult> GetById(Guid id)
    {
        try
        {
            var retorno = await _service.GetById(id);
            return Ok(new DefaultResponse(retorno, new Response(1, "OK!")));
        }
        catch (Exception e)
        {
            return BadRequest(new DefaultResponse(e.Message));
        }
    }



    [HttpPost, Route("api/Usuario")]
    public async Task<IActionResult> Create([FromBody][Required] UsuarioRequest request)
    {
        try
        {
            // The caller's id is set on the request before Create so the service receives it
            // together with the data.
            request.SetUser(LoggedInUserId());
            var retorno = await _service.Create(request);
            return Ok(new DefaultResponse(retorno, new Response(1, "OK!")));
        }
        catch (Exception e)
        {
            return BadRequest(new DefaultResponse(e.Message));
        }
    }




    [HttpPut, Route("api/Usuario/{id:Guid}")]
    public async Task<IActionResult> Update([FromRoute][Required] Guid id, [FromBody][Required] UsuarioRequest request)
    {
        try
        {
            request.SetUser(LoggedInUserId());
            var retorno = await _service.Update(id, request);
            return Ok(new DefaultResponse(retorno, new Response(1, "OK!")));
        }
        catch (Exception e)
        {
            return BadRequest(new DefaultResponse(e.Message));
        }
    }



    [HttpDelete, Route("api/Usuario/{id:Guid}")]
    public async Task<IActionResult> Delete(Guid id)
    {
        try
        {
            // Unlike the deletes in the other controllers, this one returns the service result to
            // the client instead of a null payload.
            var retorno = await _service.Delete(id, LoggedInUserId());
            return Ok(new DefaultResponse(retorno, new Response(1, "OK!")));
        }
        catch (Exception e)
        {
            return BadRequest(new DefaultResponse(e.Message));
        }
    }

    [HttpGet, Route("api/Usuario/ExisteCpf")]
    public async Task<IActionResult> VerificaExisteCPF(string cpf, string? uid = null)
    {
        await Task.CompletedTask;
        try
        {
            // uid is passed to VerificarExisteCPF unchanged, including when it is null.
            var retorno = await _service.VerificarExisteCPF(cpf, uid);
            return Ok(new DefaultResponse(retorno, new Response(1, "OK!")));
        }
        catch (Exception e)
        {
            return BadRequest(new DefaultResponse(e.Message));
        }
    }
}
