/*
 * Two tests run the infrastructure layer against SQLite. The first builds the application and
 * infrastructure service registrations from in-memory settings and initializes a tenant database
 * in a temp folder. It then saves two rows and checks that GetAll returns only the row without an
 * exclusion date. The second creates both tables in memory, runs the migration's Up SQL directly
 * and checks the creation columns afterwards.
 */
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore.Migrations.Operations;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using SolvoRa.Application;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Infrastructure;
using SolvoRa.Infrastructure.Data.Migrations;

namespace SolvoRa.Tests;

public class InfrastructureTests
{
    [Fact]
    public async Task Sqlite_stand_in_creates_the_tenant_database_and_GetAll_skips_excluded_rows()
    {
        // A fresh temp directory keeps each run's database file apart, and the connection string
        // points into it.
        var dir = Directory.CreateTempSubdirectory("solvora-infra").FullName;
        var configuration = new ConfigurationManager();
        configuration.AddInMemoryCollection(new Dictionary<string, string?>
        {
            ["DatabaseProvider"] = "Sqlite",
            ["ConnectionStrings:DatabaseConnection"] = $"Data Source={Path.Combine(dir, "{my_DB!N@m#}.db")}",
            ["Authentication:JWT:IssuerSigningKey"] = "test-signing-key-test-signing-key-0123456789",
        });
        var services = new ServiceCollection().AddLogging();
        services.AddApplicationDependencies().AddInfrastructureDependencies(configuration);
        using var provider = services.BuildServiceProvider();
        using var scope = provider.CreateScope();

        var repository = scope.ServiceProvider.GetRequiredService<IRepository<Raca>>();
        await repository.DbInitializer("tecnico");
        // Initializing for "tecnico" yields SOLVORA_TECNICO.db in that directory rather than the
        // file named in the connection string.
        Assert.True(File.Exists(Path.Combine(dir, "SOLVORA_TECNICO.db")));
        repository.Entity.Add(new Raca { RowId = Guid.NewGuid(), DscRaca = "Girolando" });
        // This row sets DatExclusao, so GetAll must leave it out, while the first row leaves
        // DatInclusao unset.
        repository.Entity.Add(new Raca { RowId = Guid.NewGuid(), DscRaca = "Gir", DatInclusao = DateTime.Now, DatExclusao = DateTime.Now });
        await repository.SaveAsync();

        var racas = await repository.GetAll();

        var raca = Assert.Single(racas);
        Assert.Equal("Girolando", raca.DscRaca);
        // The save interceptor stamps a creation date the caller left unset.
        Assert.NotEqual(default, raca.DatInclusao);
        // Neither row set DatAlteracao, so the save path must have filled it.
        Assert.NotNull(raca.DatAlteracao);
    }

    [Fact]
    public void FixNull_ValoresAnimais_CorteTranf_fills_only_the_default_creation_value()
    {
        using var connection = new SqliteConnection("Data Source=:memory:");
        connection.Open();
        using var command = connection.CreateCommand();
        command.CommandText = string.Concat(new[] { "CORTE_TRANSFERENCIA", "CORTE_VALORES_ANIMAIS" }.Select(t =>
            $"CREATE TABLE {t} (DAT_INCLUSAO TEXT, DAT_ALTERACAO TEXT, COD_USUARIO_INCLUSAO TEXT, COD_USUARIO_ALTERACAO TEXT);" +
            $"INSERT INTO {t} VALUES ('0001-01-01 00:00:00', '2025-03-05 10:00:00', 'CRIADOR', 'EDITOR');"));
        command.ExecuteNonQuery();

        // The Cast throws InvalidCastException if any Up operation is not a SqlOperation.
        foreach (var operation in new FixNull_ValoresAnimais_CorteTranf().UpOperations.Cast<SqlOperation>())
        {
            command.CommandText = operation.Sql;
            command.ExecuteNonQuery();
        }

        // UNION ALL reads both tables, so the loop checks each table's single row.
        command.CommandText = "SELECT DAT_INCLUSAO || ' ' || COD_USUARIO_INCLUSAO FROM CORTE_TRANSFERENCIA UNION ALL SELECT DAT_INCLUSAO || ' ' || COD_USUARIO_INCLUSAO FROM CORTE_VALORES_ANIMAIS";
        using var reader = command.ExecuteReader();
        while (reader.Read())
            Assert.Equal("2025-03-05 10:00:00 CRIADOR", reader.GetString(0));
    }
}
