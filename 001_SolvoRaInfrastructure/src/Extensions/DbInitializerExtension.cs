using SolvoRa.Infrastructure.Data.Contexts;
using SolvoRa.Infrastructure.Initializers;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;

namespace SolvoRa.Infrastructure.Extensions;

/// <summary>
/// Classe das extensions para inicializar o banco de dados.
/// </summary>
public static class DbInitializerExtension
{
    /// <summary>
    /// Realiza as migrations no momento que a arepresentação (API) é iniciada.
    /// </summary>
    /// <param name="applicationBuilder">Construtor de arepresentação (API).</param>
    /// <returns>Construtor de arepresentação (API) com as migrations aplicadas.</returns>
    /// <exception cref="ArgumentNullException">Exceção para caso venha mandar nulo.</exception>
    public static IApplicationBuilder Migrate(this IApplicationBuilder applicationBuilder)
    {
        ArgumentNullException.ThrowIfNull(applicationBuilder);

        using var scope = applicationBuilder.ApplicationServices.CreateScope();
        // The context is scoped, so it must be resolved from a fresh scope; resolving it from the
        // root provider would fail or leak it.
        DbInitializer.Initialize(scope.ServiceProvider.GetRequiredService<SolvoRaDbContext>());

        // Returns the same builder so the call can be chained in the pipeline setup.
        return applicationBuilder;
    }
}
