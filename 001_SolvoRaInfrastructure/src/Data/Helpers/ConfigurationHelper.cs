/*
 * Loads and caches configuration roots keyed by base path and the ASPNETCORE_ENVIRONMENT value,
 * layering the optional appsettings.{environment}.json over the optional appsettings.json.
 */
using System.Collections.Concurrent;
using Microsoft.Extensions.Configuration;

namespace SolvoRa.Infrastructure.Data.Helpers
{
    internal static class ConfigurationHelper
    {
        private static readonly ConcurrentDictionary<string, IConfigurationRoot> configurationCache = new();

        public static IConfigurationRoot Get(string path)
        {
            string environmentName = Environment.GetEnvironmentVariable("ASPNETCORE_ENVIRONMENT");
            // For example, path /app with environment Development gives the key /app#Development;
            // with no environment it is /app#, and a later change to the variable builds a new
            // entry rather than reusing the old one.
            string cacheKey = path + "#" + environmentName;

            return configurationCache.GetOrAdd(cacheKey, _ => BuildConfiguration(path, environmentName));
        }

        private static IConfigurationRoot BuildConfiguration(string path, string environmentName = null)
        {
            var builder = new ConfigurationBuilder()
                .SetBasePath(path)
                .AddJsonFile("appsettings.json", optional: true, reloadOnChange: true);

            if (!string.IsNullOrWhiteSpace(environmentName))
            {
                builder = builder.AddJsonFile($"appsettings.{environmentName}.json", optional: true);
            }

            return builder.Build();
        }
    }
}
