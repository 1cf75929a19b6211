/*
 * Exposes two account endpoints that pass work to the injected account service and wrap its result
 * in a DefaultResponse with a type 1, "OK!" status and an empty notifications array.
 * Authentication is open to anonymous callers and posts the login data; Me uses the id from the
 * base controller's LoggedInUserId. Any exception is caught and returned as 400. The two actions
 * fail with different body shapes: Authentication returns an OAuth-style error, and Me returns the
 * exception message as data.
 */
using System.ComponentModel.DataAnnotations;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;

using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Application.Requests.Autenticacao;
using SolvoRa.WebAPI.Responses;

namespace SolvoRa.WebAPI.Controllers;

/// <summary>
/// Account controller
/// </summary>
[ApiController]
[SwaggerTag("Account operations")]
public class AccountController : ApiBaseController
{
     private readonly IAccountService _service;

    public AccountController(IAccountService service)
    {
        _service = service;
    }

    /// <summary>
    /// Authentication
    /// </summary>
    /// <param name="request">authentication data</param>
    /// <returns>operation result</returns>
    [HttpPost]
    [AllowAnonymous]
    [Route("account/authentication")]
    public async Task<IActionResult> Authentication([FromBody][Required] AutenticacaoRequest request)
    {
        try
        {
            // The service's return value goes to the client as-is in the data field, and only the
            // wrapper is built here.
            var data = await _service.Authentication(request);

            Response response = new(
                 type: 1,
                 title: "OK!",
                 notifications: Array.Empty<object>());

            return Ok(new DefaultResponse(
                data: data,
                response: response
                ));
        }
        catch (Exception ex)
        {
            // Every failure, not only bad credentials, is reported as "invalid_grant", with the
            // exception message as the description.
            return BadRequest(new AuthenticationInvalidResponse(
                error: "invalid_grant",
                error_description: ex.Message));
        }
    }

    /// <summary>
    /// Me
    /// </summary>
    /// <returns>operation result</returns>
    [HttpGet]
    [Route("account/me")]
    public async Task<IActionResult> Me()
    {
        try
        {
            // An exception from LoggedInUserId is also caught below and becomes a 400.
            var data = await _service.Me(LoggedInUserId());

            Response response = new(
                 type: 1,
                 title: "OK!",
                 notifications: Array.Empty<object>());

            return Ok(new DefaultResponse(
                data: data,
                response: response
                ));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(
                data: ex.Message
                ));
        }
    }
}
