using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Infrastructure;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Tests;

public class InfrastructureTests
{
    [Fact]
    public async Task Sqlite_stand_in_saves_through_a_repository_and_GetAll_skips_excluded_rows()
    {
        var file = Path.Combine(Path.GetTempPath(), $"solvora-{Guid.NewGuid():N}.db");
        var configuration = new ConfigurationManager();
        configuration.AddInMemoryCollection(new Dictionary<string, string?>
        {
            ["DatabaseProvider"] = "Sqlite",
            ["ConnectionStrings:DatabaseConnection"] = $"Data Source={file}",
            ["Authentication:JWT:IssuerSigningKey"] = "test-signing-key-test-signing-key-0123456789",
        });
        var services = new ServiceCollection().AddLogging();
        services.AddInfrastructureDependencies(configuration);
        using var provider = services.BuildServiceProvider();
        using var scope = provider.CreateScope();

        Assert.True(scope.ServiceProvider.GetRequiredService<SolvoRaDbContext>().Database.EnsureCreated());
        var repository = scope.ServiceProvider.GetRequiredService<IRepository<Raca>>();
        repository.Entity.Add(new Raca { RowId = Guid.NewGuid(), DscRaca = "Girolando", DatInclusao = DateTime.Now });
        repository.Entity.Add(new Raca { RowId = Guid.NewGuid(), DscRaca = "Gir", DatInclusao = DateTime.Now, DatExclusao = DateTime.Now });
        await repository.SaveAsync();

        var racas = await repository.GetAll();

        Assert.Equal("Girolando", Assert.Single(racas).DscRaca);
    }
}
