/*
 * Reports in one JSON object how this process resolved its database and publish settings,
 * gathering configuration values, environment variables, a write test on the publish directory and
 * a query against the SQL server. Each probe catches its own failure and records a fallback value,
 * so one failing check does not stop the others from being reported. Requests from a non-loopback
 * address are refused with 403.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using System.Data.Common;
using System.Net;

namespace SolvoRa.WebAPI.Controllers;

/// <summary>
/// Endpoint diagnóstico de infraestrutura — NÃO toca banco (ownership de schema
/// permanece com SolvoRa.DBMigration). Usado para confirmar que o container API
/// está apontando para o DatabaseConnection certo ao trocar de ENVDB.
/// Retorna apenas metadados (DataSource, InitialCatalog, lista de bancos),
/// nunca a connection string completa (senha é mascarada).
/// </summary>
[ApiController]
[Route("api/diagnostics")]
[AllowAnonymous]
public class DiagnosticsController : ControllerBase
{
    private Microsoft.Extensions.Configuration.IConfiguration _config;

    public DiagnosticsController(Microsoft.Extensions.Configuration.IConfiguration configuration)
    {
        _config = configuration;
    }

    [HttpGet]
    public async Task<IActionResult> Get()
    {
        if (HttpContext.Connection.RemoteIpAddress is { } remote && !IPAddress.IsLoopback(remote))
        {
            return StatusCode(StatusCodes.Status403Forbidden,
                new { Erro = "Acesso restrito a localhost" });
        }

        var baseDir = AppContext.BaseDirectory;
        var appsettingsPath = Path.Combine(baseDir, "appsettings.json");

        var envdbEfetivo = _config["ENVDB"] ?? "<null>";
        var appsettingsExiste = System.IO.File.Exists(appsettingsPath);
        var directoryPublish = _config["ASPNETCORE_DirectoryPublish"] ?? "<null>";

        // A missing connection string becomes an empty string, which parses without error, so
        // dataSource ends up empty rather than null and the server probe below still runs.
        var connRaw = _config.GetConnectionString("DatabaseConnection") ?? "";

        string? dataSource = null;
        string? initialCatalog = null;
        string connMasked;
        try
        {
            var builder = new Microsoft.Data.SqlClient.SqlConnectionStringBuilder(connRaw);
            dataSource = builder.DataSource;
            initialCatalog = builder.InitialCatalog;
            // Blanking Password before ToString keeps the secret out of connMasked; on a parse
            // failure dataSource stays null, which later skips the server probe.
            builder.Password = "";
            connMasked = builder.ToString();
        }
        catch
        {
            connMasked = "<inválida>";
        }

        var configSources = Array.Empty<string>();
        if (_config is Microsoft.Extensions.Configuration.IConfigurationRoot root)
        {
            try
            {
                // Keeps only lines mentioning ConnectionStrings, ENVDB or DirectoryPublish, and
                // replaces each exact occurrence of the raw connection string with the masked one.
                configSources = root.GetDebugView()
                    .Split('\n')
                    .Where(l =>
                        l.Contains("ConnectionStrings", StringComparison.OrdinalIgnoreCase) ||
                        l.Contains("ENVDB", StringComparison.OrdinalIgnoreCase) ||
                        l.Contains("DirectoryPublish", StringComparison.OrdinalIgnoreCase))
                    .Select(l => l.Trim())
                    .Select(l => connRaw.Length > 0 ? l.Replace(connRaw, connMasked) : l)
                    .ToArray();
            }
            catch { /* debug view pode falhar; seguir sem ele */ }
        }

        // Lists process variables whose name starts with ASPNETCORE_ or equals ENVDB, sorted by
        // name.
        var envVarsProcesso = Environment.GetEnvironmentVariables()
            .Cast<System.Collections.DictionaryEntry>()
            .Where(e =>
                ((string)e.Key).StartsWith("ASPNETCORE_", StringComparison.OrdinalIgnoreCase) ||
                ((string)e.Key).Equals("ENVDB", StringComparison.OrdinalIgnoreCase))
            .OrderBy(e => (string)e.Key)
            .Select(e => new { Nome = (string)e.Key, Valor = e.Value?.ToString() })
            .ToArray();

        var directoryPublishExiste = false;
        var directoryGravavel = false;
        // The "<null>" sentinel set above means the key was absent, so neither check runs and both
        // flags stay false.
        if (directoryPublish != "<null>")
        {
            directoryPublishExiste = Directory.Exists(directoryPublish);
            if (directoryPublishExiste)
            {
                try
                {
                    // Writability is tested by actually creating and deleting a small file; if
                    // either step throws, Gravavel stays false.
                    var tmpProbe = Path.Combine(directoryPublish, ".solvora_diag_test");
                    await System.IO.File.WriteAllTextAsync(tmpProbe, "test");
                    System.IO.File.Delete(tmpProbe);
                    directoryGravavel = true;
                }
                catch { /* sem permissão de escrita */ }
            }
        }

        var localDbAlcancavel = false;
        var localDbBancos = Array.Empty<string>();
        string? localDbErro = null;
        if (dataSource != null)
        {
            try
            {
                // When the raw string contains this marker literal, a trusted-connection string to
                // master on the same DataSource is built; otherwise the original string is reused
                // with the catalog switched to master and the password cleared.
                var masterCs = connRaw.Contains("{my_DB!N@m#}")
                    ? $"Server={dataSource};Database=master;Trusted_Connection=True;TrustServerCertificate=True;"
                    : new Microsoft.Data.SqlClient.SqlConnectionStringBuilder(connRaw)
                        { InitialCatalog = "master", Password = "" }.ConnectionString;

                using var conn = new Microsoft.Data.SqlClient.SqlConnection(masterCs);
                await conn.OpenAsync();
                // Set as soon as OpenAsync succeeds, so a later query failure still reports the
                // server as reachable, with an empty database list and the error message.
                localDbAlcancavel = true;
                using var cmd = conn.CreateCommand();
                cmd.CommandText = "SELECT name FROM sys.databases ORDER BY name";
                using var reader = await cmd.ExecuteReaderAsync();
                var bancos = new List<string>();
                while (await reader.ReadAsync())
                {
                    bancos.Add(reader.GetString(0));
                }
                localDbBancos = bancos.ToArray();
            }
            catch (Exception ex)
            {
                localDbErro = ex.Message;
            }
        }

        return Ok(new
        {
            Versao = _config["Version"] ?? "?",
            ENVDB = envdbEfetivo,
            AppsettingsPath = appsettingsPath,
            AppsettingsExiste = appsettingsExiste,
            DatabaseConnection = new
            {
                DataSource = dataSource,
                InitialCatalog = initialCatalog,
                ComSenha = connMasked
            },
            FontesDaConfig = configSources,
            EnvVarsProcesso = envVarsProcesso,
            DirectoryPublish = new
            {
                Caminho = directoryPublish,
                Existe = directoryPublishExiste,
                Gravavel = directoryGravavel
            },
            BancoLocal = new
            {
                Alcancavel = localDbAlcancavel,
                Bancos = localDbBancos,
                Erro = localDbErro
            }
        });
    }
}
