/*
 * Serves an anonymous version-information endpoint and an anonymous endpoint that stops the
 * process. The version comes from the "Version" configuration key, or a literal when that key is
 * absent. All other response fields are fixed values. Shutdown starts a background task that waits
 * briefly before exiting, so the Ok response can be returned first.
 */
using SolvoRa.WebAPI.Responses;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Hosting;
using Swashbuckle.AspNetCore.Annotations;
using Microsoft.Extensions.Configuration;

namespace SolvoRa.WebAPI.Controllers;

[ApiController]
[SwaggerTag("Version API")]
public class VersionController : ApiBaseController
{
    /// <summary>
    /// Read only for the "Version" key.
    /// </summary>
    private readonly IConfiguration _configuration;

    public VersionController(IConfiguration configuration, IWebHostEnvironment env)
    {
        _configuration = configuration;
    }

    [HttpGet]
    [Route("Version/GetVersionApi")]
    [AllowAnonymous]
    public IActionResult GetVersionApi()
    {
        try
        {
            // The indexer returns null for a missing key, which selects the fallback.
            var versionApi = _configuration["Version"] ?? "1.0.1";
            // ApiVersion and ExeVersion both carry the same configured value.
            var response = new
            {
                ApiVersion = versionApi,
                ExeVersion = versionApi,
                Environment = "PRD",
                ArquivoVersao = "SOLVORA_HMG",
                DateTime = BrasiliaTime.Now.ToString(),
                Obrigatorio = false,
                Url = "http://installer.example/SOLVORA-OFFLINE-Instalador.exe",
                DiasVencimentoInativo = "2023-10-27T00:00:00"
            };

            return Ok(new DefaultResponse(response, new Response(1, "OK!", [])));
        }
        catch (Exception ex)
        {
            return BadRequest(new DefaultResponse(ex.Message));
        }
    }

    /// <summary>
    /// The leading "~/" makes this an absolute route, so the path is exactly api/shutdown.
    /// </summary>
    [HttpPost]
    [Route("~/api/shutdown")]
    [AllowAnonymous]
    public IActionResult Shutdown()
    {
        // The task is discarded so the action returns at once instead of waiting for the exit.
        _ = Task.Run(() =>
        {
            // The 500 ms pause gives the response a chance to be written before the process
            // terminates.
            Thread.Sleep(500);
            // Ends the whole process with exit code 0.
            Environment.Exit(0);
        });

        return Ok("Shutting down...");
    }
}
