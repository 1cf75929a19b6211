using SolvoRa.Infrastructure.Data.Contexts;
using Microsoft.EntityFrameworkCore;

namespace SolvoRa.Infrastructure.Initializers;

/// <summary>
/// Inicializador do banco de dados.
/// Nele é feita as execusões das migrations automatizadas.
/// </summary>
internal static class DbInitializer
{
    /// <summary>
    /// Execulta as migrations antes da aplicação pronta para execultar.
    /// Assim garantindo tota consistência dos modelos ao criar ou alterar o banco de dados.
    /// </summary>
    /// <param name="solvoRaDbContext">Contexto do banco de dados.</param>
    /// <exception cref="ArgumentNullException">Exceção para caso venha mandar nulo.</exception>
    internal static void Initialize(SolvoRaDbContext solvoRaDbContext)
    {
        ArgumentNullException.ThrowIfNull(solvoRaDbContext);
        // Applies every pending migration synchronously and blocks until done; a failure throws
        // and stops startup.
        // The SQLite stand-in has no migrations: its schema is created from the model.
        if (solvoRaDbContext.Database.IsSqlite())
            solvoRaDbContext.Database.EnsureCreated();
        else
            solvoRaDbContext.Database.Migrate();
    }
}
