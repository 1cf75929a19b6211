/*
 * Adds the tenant database middleware to the pipeline, so call it after authentication.
 */
namespace SolvoRa.WebAPI.Middlewares;

public static class ConfigurationDataBaseMiddlewareExtensions
{
    public static IApplicationBuilder UseConfigurationDataBaseMiddleware (this IApplicationBuilder builder) =>
           builder.UseMiddleware<ConfigurationDataBaseMiddleware>();
}
