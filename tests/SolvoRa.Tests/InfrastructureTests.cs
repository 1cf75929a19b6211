using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using SolvoRa.Application;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Infrastructure;

namespace SolvoRa.Tests;

public class InfrastructureTests
{
    [Fact]
    public async Task Sqlite_stand_in_creates_the_tenant_database_and_GetAll_skips_excluded_rows()
    {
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
        Assert.True(File.Exists(Path.Combine(dir, "SOLVORA_TECNICO.db")));
        repository.Entity.Add(new Raca { RowId = Guid.NewGuid(), DscRaca = "Girolando" });
        repository.Entity.Add(new Raca { RowId = Guid.NewGuid(), DscRaca = "Gir", DatInclusao = DateTime.Now, DatExclusao = DateTime.Now });
        await repository.SaveAsync();

        var racas = await repository.GetAll();

        var raca = Assert.Single(racas);
        Assert.Equal("Girolando", raca.DscRaca);
        // The save interceptor stamps a creation date the caller left unset.
        Assert.NotEqual(default, raca.DatInclusao);
        Assert.NotNull(raca.DatAlteracao);
    }
}
