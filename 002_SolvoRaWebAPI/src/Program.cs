/*
 * Configures and starts the ASP.NET Core web host. In desktop mode it first drops the
 * environment-variable configuration sources, then registers logging, application and
 * infrastructure services, SignalR, an open CORS policy, controllers, Swagger and pt-BR
 * localization. After the build it logs startup diagnostics about configuration with passwords
 * masked, and hooks process-wide exception logging. It then assembles the request pipeline, whose
 * order matters. The exception handler comes first, followed by localization, CORS, HTTPS
 * redirection and authentication. A status-rewriting middleware and the configuration middleware
 * sit ahead of the controllers.
 */
using System.Collections;
using System.Reflection;
using System.Text.RegularExpressions;
using SolvoRa.Application;
using SolvoRa.Application.Hubs;
using SolvoRa.Domain.Utilities;
using SolvoRa.Infrastructure;
using SolvoRa.WebAPI.Middlewares;
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Diagnostics;
using Microsoft.AspNetCore.Http.Features;
using Microsoft.AspNetCore.Localization;
using Microsoft.OpenApi.Models;
using QuestPDF.Infrastructure;
using Swashbuckle.AspNetCore.SwaggerUI;

public class Program
{
    /// <summary>
    /// Follows the InnerException chain to its end; for A wrapping B wrapping C it returns C. Its
    /// message becomes the detail field of the JSON 500 body.
    /// </summary>
    internal static Exception GetInnermostException(Exception ex)
    {
        var current = ex;
        while (current.InnerException != null)
            current = current.InnerException;
        return current;
    }

    /// <summary>
    /// Parses the string with SqlConnectionStringBuilder and clears the password before rebuilding
    /// it. Null or empty input gives a placeholder. If parsing throws, the input is returned
    /// unchanged.
    /// </summary>
    internal static string SanitizeConnectionString(string? connStr)
    {
        if (string.IsNullOrEmpty(connStr)) return "<vazia>";
        try
        {
            var builder = new Microsoft.Data.SqlClient.SqlConnectionStringBuilder(connStr);
            builder.Password = "";
            return builder.ToString();
        }
        catch
        {
            return connStr ?? "<null>";
        }
    }

    private static void Main(string[] args)
    {
        // Set at startup, before any PDF can be generated.
        QuestPDF.Settings.License = LicenseType.Community;

        var builder = WebApplication.CreateBuilder(args);

        // Environment-variable sources are matched by type name, so in the executable build
        // environment variables cannot override other settings. ToList copies the matches first,
        // because removing from Sources while enumerating it would throw.
        if (DesktopMode.IsExecutable)
        {
            foreach (var src in builder.Configuration.Sources
                .Where(s => s.GetType().Name.Contains("EnvironmentVariables"))
                .ToList())
            {
                builder.Configuration.Sources.Remove(src);
            }
        }

        // Leaves the JSON console as the only logging provider.
        builder.Logging.ClearProviders();
        builder.Logging.AddJsonConsole(options =>
        {
            options.IncludeScopes = true;
            // The Z is written as a literal character, not a format specifier.
            options.TimestampFormat = "yyyy-MM-ddTHH:mm:ss.fffZ ";
        });

        builder.Services.AddApplicationDependencies().AddInfrastructureDependencies(builder.Configuration);
        builder.Services.AddSignalR();
        // Applied by UseCors further down; it accepts any origin, method and header.
        builder.Services.AddCors(options =>
        {
            options.AddPolicy("AllowAll", policy =>
            {
                policy.AllowAnyOrigin()
                    .AllowAnyMethod()
                    .AllowAnyHeader();
            });
        });

        // Without this, model validation would reject requests that omit non-nullable
        // reference-type properties.
        builder.Services.AddControllers(options => options.SuppressImplicitRequiredAttributeForNonNullableReferenceTypes = true);
        builder.Services.AddHttpContextAccessor();

        builder.Services.AddEndpointsApiExplorer();

        builder.Services.AddSwaggerGen(options =>
        {
            var xmlFile = $"{Assembly.GetExecutingAssembly().GetName().Name}.xml";

            options.EnableAnnotations();
            // Declared as ApiKey on the Authorization header, so Swagger UI sends the typed text
            // verbatim and the user must include the Bearer prefix. The requirement below applies
            // the scheme to every operation, with an empty scope list.
            options.AddSecurityDefinition("Bearer", new OpenApiSecurityScheme
            {
                In = ParameterLocation.Header,
                Description = "Entre com o texto: Bearer seguido do token",
                Name = "Authorization",
                Type = SecuritySchemeType.ApiKey,
                BearerFormat = "Bearer",
                Reference = new OpenApiReference
                {
                    Id = "Bearer",
                    Type = ReferenceType.SecurityScheme
                },
                Scheme = "Bearer"
            });
            options.AddSecurityRequirement(new OpenApiSecurityRequirement
            {
                {
                    new OpenApiSecurityScheme
                    {
                        Reference = new OpenApiReference
                        {
                            Type = ReferenceType.SecurityScheme,
                            Id = "Bearer"
                        },
                        Scheme = "Bearer",
                        Name = "Bearer",
                        In = ParameterLocation.Header
                    },
                        new List<string>()
                    }
            });
        });

        // pt-BR is the only supported culture; UseRequestLocalization in the pipeline relies on
        // this.
        builder.Services.Configure<RequestLocalizationOptions>(options =>
        {
            var defaultCulture = new[] { "pt-BR" };
            options.SetDefaultCulture(defaultCulture[0])
                   .AddSupportedCultures(defaultCulture)
                   .AddSupportedUICultures(defaultCulture);
        });

        var app = builder.Build();

        var logger = app.Logger;

        var baseDir = AppContext.BaseDirectory;
        var appsettingsPath = Path.Combine(baseDir, "appsettings.json");
        logger.LogInformation(
            "DIAG_STARTUP BaseDirectory={BaseDir} AppsettingsExiste={Existe}",
            baseDir, File.Exists(appsettingsPath));

        // Reads process environment variables directly, bypassing configuration, so the log shows
        // them even where they were removed as sources. Only ASPNETCORE_ keys and ENVDB are kept,
        // sorted by key and joined with " | ".
        var envVars = Environment.GetEnvironmentVariables()
            .Cast<DictionaryEntry>()
            .Where(e => ((string)e.Key).StartsWith("ASPNETCORE_", StringComparison.OrdinalIgnoreCase)
                     || ((string)e.Key).Equals("ENVDB", StringComparison.OrdinalIgnoreCase))
            .OrderBy(e => (string)e.Key)
            .Select(e => $"{e.Key}={e.Value}")
            .ToList();
        logger.LogInformation("DIAG_STARTUP EnvVarsProcesso={Vars}", string.Join(" | ", envVars));

        logger.LogInformation(
            "DIAG_STARTUP ENVDB={Envdb} DirectoryPublish={Dir}",
            app.Configuration["ENVDB"],
            app.Configuration["ASPNETCORE_DirectoryPublish"]);

        var connStr = app.Configuration.GetConnectionString("DatabaseConnection") ?? "<null>";
        logger.LogInformation(
            "DIAG_STARTUP ConnectionStrings__DatabaseConnection={ConnStr}",
            SanitizeConnectionString(connStr));

        // GetDebugView lists each key with the provider that supplied it. Only connection-string,
        // ENVDB and DirectoryPublish lines are kept, and password or pwd values are masked;
        // "Server=x;Password=abc;Db=y" becomes "Server=x;Password=***;Db=y".
        if (app.Configuration is IConfigurationRoot root)
        {
            var relevantLines = root.GetDebugView()
                .Split('\n')
                .Where(l => l.Contains("ConnectionStrings", StringComparison.OrdinalIgnoreCase)
                         || l.Contains("ENVDB", StringComparison.OrdinalIgnoreCase)
                         || l.Contains("DirectoryPublish", StringComparison.OrdinalIgnoreCase))
                .Select(l => Regex.Replace(l, @"(?i)(password|pwd)\s*=[^;]*", "$1=***"))
                .ToArray();
            if (relevantLines.Length > 0)
                logger.LogInformation("DIAG_STARTUP ConfigSources:\n{Linhas}", string.Join("\n", relevantLines));
        }

        // Logs crashes that escape every handler; the ExceptionObject may not be an Exception,
        // hence the two branches.
        AppDomain.CurrentDomain.UnhandledException += (_, eventArgs) =>
        {
            if (eventArgs.ExceptionObject is Exception exception)
                logger.LogCritical(exception, "Unhandled exception in backend process");
            else
                logger.LogCritical("Unhandled exception in backend process: {ExceptionObject}", eventArgs.ExceptionObject);
        };

        TaskScheduler.UnobservedTaskException += (_, eventArgs) =>
        {
            logger.LogCritical(eventArgs.Exception, "Unobserved task exception in backend process");
            // Marks the exception as observed after logging it.
            eventArgs.SetObserved();
        };

        // WebApplication runs mapped endpoints after every Use call below, so the exception
        // handler and status rewriter still wrap the hub, the root check and the controllers.
        app.MapHub<SignalRHub>("/signalr");

        app.MapGet("/", () => "OK");

        app.UseSwagger();

        app.UseSwaggerUI();

        // Catches exceptions from later components and logs them with the method and path. If
        // nothing has been sent yet, it writes a JSON 500 carrying a fixed message, the trace id
        // and the innermost exception message.
        app.UseExceptionHandler(exceptionHandler =>
        {
            exceptionHandler.Run(async context =>
            {
                var exceptionFeature = context.Features.Get<IExceptionHandlerFeature>();
                if (exceptionFeature?.Error != null)
                {
                    logger.LogError(
                        exceptionFeature.Error,
                        "Unhandled request exception for {Method} {Path}",
                        context.Request.Method,
                        context.Request.Path);
                }

                if (!context.Response.HasStarted)
                {
                    context.Response.StatusCode = StatusCodes.Status500InternalServerError;
                    context.Response.ContentType = "application/json";

                    await context.Response.WriteAsJsonAsync(new
                    {
                        message = "Erro interno no servidor",
                        traceId = context.TraceIdentifier,
                        detail = exceptionFeature?.Error is null
                            ? null
                            : GetInnermostException(exceptionFeature.Error).Message
                    });
                }
            });
        });

        app.UseRequestLocalization();

        app.UseCors("AllowAll");

        app.UseHttpsRedirection();

        app.UseAuthentication();

        app.UseAuthorization();

        // Acts after the rest of the pipeline returns and only when no body has started. An
        // unmatched GET /x becomes 404 with {"mensagem": "Rota não encontrada", "rota": "/x",
        // "metodo": "GET"}. Each rewrite is also echoed to the console.
        app.Use(async (context, next) =>
        {
            await next();

            if (context.Response.StatusCode == 404 && !context.Response.HasStarted)
            {
                var rota = context.Request.Path.Value;
                var metodo = context.Request.Method;

                context.Response.ContentType = "application/json";
                var msg =
                @$"{{
            ""mensagem"": ""Rota não encontrada"",
            ""rota"": ""{rota}"",
            ""metodo"": ""{metodo}""
        }}";
                await context.Response.WriteAsync(msg);
                Console.WriteLine("Erro: " + msg);
            }
            else if (context.Response.StatusCode >= 300 && !context.Response.HasStarted)
            {
                var msg = @"Erro StatusCode: " + context.Response.StatusCode;
                context.Response.ContentType = "application/json";
                await context.Response.WriteAsync(@"{
            ""mensagem"": """ + msg + @"""
        }");
                Console.WriteLine("Erro: " + msg);
            }
        });

        // Registered after the status rewriter, so it runs inside it and before the controllers.
        app.UseConfigurationDataBaseMiddleware();

        app.MapControllers();

        app.Run();
    }
}
