/*
 * Takes the first name claim of the authenticated user as a tenant key and asks DataBaseService to
 * switch its connection string before the rest of the pipeline runs. DataBaseService is a
 * parameter of InvokeAsync, so ASP.NET Core resolves it from the request's services on each call.
 * The claims are only filled in if authentication has already run, so this middleware must be
 * registered after it.
 */
using SolvoRa.Application.Services;

namespace SolvoRa.WebAPI.Middlewares;

public class ConfigurationDataBaseMiddleware
{
    private readonly RequestDelegate _next;

    public ConfigurationDataBaseMiddleware(RequestDelegate next)
    {
        _next = next;
    }

    public async Task InvokeAsync(HttpContext httpContext, DataBaseService dataBaseService)
    {
        try
        {
            // The claim type is the standard name-claim URI. Unauthenticated requests give null
            // here, and the connection string is then left unchanged.
            var tenant = httpContext?.User?.Claims?
                .Where(x => x.Type == "http://schemas.xmlsoap.org/ws/2005/05/identity/claims/name")?
                .FirstOrDefault()?.Value;

            if (!string.IsNullOrEmpty(tenant))
            {
                // The switch is awaited before _next, so later handlers see the tenant's database.
                await dataBaseService.SetConnectionString(tenant);
            }

            if (httpContext != null)
            {
                await _next(httpContext);
            }
        }
        catch (Exception)
        {
            throw;
        }
    }
}
