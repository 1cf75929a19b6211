/*
 * Tests the sync endpoints and the import code behind them, using the HTTP client and DI container
 * of the ApiFactory fixture shared by the class. The endpoint tests check the 401 answer without a
 * token, the error body of a started run, and the test-lote answer. The save tests set
 * SyncInsertMode.OneByOne before SaveChangesAsync to compare row-by-row saving with batch saving.
 * The import tests use the Import helper to seed rows, run one non-public step method of the sync
 * service on a payload, and clear the change tracker so the outcome is read back from the
 * database.
 */
using System.Net;
using System.Net.Http.Json;
using System.Reflection;
using System.Text.Json;
using SolvoRa.Application.Dtos.Synchronization;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Services.Synchronization;
using SolvoRa.Domain.Entities;
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.Endereco;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Propriedade = SolvoRa.Domain.Entities.Propriedade.Propriedade;

namespace SolvoRa.Api.Tests;

public class SyncTests(ApiFactory factory) : IClassFixture<ApiFactory>
{
    [Fact]
    public async Task Sincroniza_WithoutToken_Answers401()
    {
        var client = factory.CreateClient();

        // Both the POST that starts a run and the GET on the same route must refuse a client with
        // no token.
        Assert.Equal(HttpStatusCode.Unauthorized, (await client.PostAsync("api/Sincroniza", new StringContent("false"))).StatusCode);
        Assert.Equal(HttpStatusCode.Unauthorized, (await client.GetAsync("api/Sincroniza")).StatusCode);
    }

    [Fact]
    public async Task Sincroniza_WithToken_StartsTheRunAndReportsItsError()
    {
        // LoginAsync gives a client that already carries a token, so any refusal here comes from
        // the run and not from authentication.
        var client = await factory.LoginAsync();

        // On the SQLite stand-in the run stops at its SQL Server-only steps (INFO_SINCRONIZACAO
        // through SqlConnection, the sys.tables export); the error comes back in the response.
        var answer = await client.PostAsync("api/Sincroniza", new StringContent("false"));

        // A failed run answers 400 with a JSON body whose code is 0 and whose message is not
        // blank.
        Assert.Equal(HttpStatusCode.BadRequest, answer.StatusCode);
        using var json = JsonDocument.Parse(await answer.Content.ReadAsStringAsync());
        Assert.Equal(0, json.RootElement.GetProperty("code").GetInt32());
        Assert.False(string.IsNullOrWhiteSpace(json.RootElement.GetProperty("message").GetString()));
    }

    [Fact]
    public async Task TestLote_SkipsEntriesWithoutLogin()
    {
        // The client has no token, yet an entry with an empty login is skipped and the call still
        // answers 200 with success true.
        var answer = await factory.CreateClient().PostAsJsonAsync("api/sincronia/test-lote", new[] { new { USUA_LOGIN = "", USUA_TOKEN = "" } });

        Assert.Equal(HttpStatusCode.OK, answer.StatusCode);
        using var json = JsonDocument.Parse(await answer.Content.ReadAsStringAsync());
        Assert.True(json.RootElement.GetProperty("success").GetBoolean());
    }

    [Fact]
    public async Task ImportSave_OneByOneKeepsRowsBeforeAFailure_BatchKeepsNone()
    {
        using var scope = factory.Services.CreateScope();
        var repository = scope.ServiceProvider.GetRequiredService<IRepository<EstadoCivil>>();
        var context = repository.Context;
        // EnsureCreatedAsync creates the schema when it is missing, so the test can run before any
        // other test has touched the database.
        await context.Database.EnsureCreatedAsync();
        var stored = new EstadoCivil { RowId = Guid.NewGuid(), DscEstadoCivil = "SOLTEIRO" };
        await context.AddAsync(stored);
        await context.SaveChangesAsync();
        // Clearing the tracker detaches the seeded row, so the later duplicate key is rejected by
        // the database and not by the tracker.
        context.ChangeTracker.Clear();

        // A batch of a new row followed by a row whose key is already stored: the second insert fails.
        async Task<bool> NewRowKept(bool oneByOne)
        {
            // The mode is set before each save, so the same two-row batch is saved once as a
            // single batch and once row by row.
            SyncInsertMode.OneByOne.Value = oneByOne;
            var fresh = new EstadoCivil { RowId = Guid.NewGuid(), DscEstadoCivil = "CASADO" };
            await context.AddAsync(fresh);
            await context.AddAsync(new EstadoCivil { RowId = stored.RowId, DscEstadoCivil = "REPETIDO" });
            // In both modes the duplicate row makes the save throw; only how much of the batch is
            // kept differs.
            await Assert.ThrowsAsync<DbUpdateException>(() => context.SaveChangesAsync());
            // Without this Clear the failed entries would stay tracked and would be sent again by
            // the next SaveChangesAsync.
            context.ChangeTracker.Clear();
            // AsNoTracking makes the query read what the database holds instead of what the
            // context still remembers.
            return await repository.Entity.AsNoTracking().AnyAsync(x => x.RowId == fresh.RowId);
        }

        Assert.False(await NewRowKept(oneByOne: false));
        Assert.True(await NewRowKept(oneByOne: true));
    }

    [Fact]
    public async Task ImportSave_OneByOneSavesANewRowAfterTheNewParentItPointsTo()
    {
        using var scope = factory.Services.CreateScope();
        var repository = scope.ServiceProvider.GetRequiredService<IRepository<Municipio>>();
        var context = repository.Context;
        await context.Database.EnsureCreatedAsync();
        var municipio = new Municipio { RowId = Guid.NewGuid(), CodMunicipio = 1, NomMunicipio = "CURITIBA",
            NumUfNavigation = new UnidadeFederacao { RowId = Guid.NewGuid(), CodUF = 41, SiglaUf = "PR" } };

        SyncInsertMode.OneByOne.Value = true;
        await context.AddAsync(municipio);
        // The count of 2 covers the Municipio and the new UnidadeFederacao reached through its
        // navigation, both saved in one call.
        Assert.Equal(2, await context.SaveChangesAsync());
        context.ChangeTracker.Clear();

        // NumUf must equal the parent's RowId, so the foreign key was filled in from the
        // navigation object.
        Assert.True(await repository.Entity.AnyAsync(x => x.RowId == municipio.RowId && x.NumUf == municipio.NumUfNavigation.RowId));
    }

    // Runs one import step of the sync service on a downloaded payload, as StartSynchronization
    // does, over the rows already stored; gives back the context to read the outcome from.
    private static async Task<DbContext> Import(IServiceScope scope, string step, ResultSynchronizationDto payload, params EntityBase[] stored)
    {
        var service = scope.ServiceProvider.GetRequiredService<ISynchronizationService>();
        // The context behind the Empresa repository is used for every entity type through Set<T>,
        // for seeding and for reading the outcome.
        var context = scope.ServiceProvider.GetRequiredService<IRepository<Empresa>>().Context;
        await context.Database.EnsureCreatedAsync();
        // The rows passed as stored are saved first, so the step runs against existing rows, as it
        // would during a real run.
        context.AddRange(stored);
        await context.SaveChangesAsync();
        context.ChangeTracker.Clear();
        // The step is looked up by name among the non-public instance methods of the service's
        // runtime type. A misspelt name leaves null here, and the Invoke below then throws.
        var method = service.GetType().GetMethod(step, BindingFlags.NonPublic | BindingFlags.Instance)!;
        // The arguments are the payload, a fresh progress object, a dictionary set for import from
        // the same payload, and StreamWriter.Null, which discards any log output.
        await (Task)method.Invoke(service, [payload, new InfoProgressSync(), new InfoSynchronizationDictionary().SetImportacao(payload, "t"), StreamWriter.Null])!;
        // Clearing again drops what the step tracked, so the reads that follow come from the
        // database.
        context.ChangeTracker.Clear();
        return context;
    }

    [Fact]
    public async Task Import_ANewRowSentTwiceInOnePayload_IsStoredOnce()
    {
        using var scope = factory.Services.CreateScope();
        var rowId = Guid.NewGuid();
        var context = await Import(scope, "RelVisSituacaoRecomendacao", new ResultSynchronizationDto
        {
            REL_VIS_SITUACAO_RECOMENDACAO = [new() { RowId = rowId, DSC_NOME = "PENDENTE" }, new() { RowId = rowId, DSC_NOME = "ATENDIDA" }]
        });

        // Both entries share one RowId. Single proves that only one row was stored, and ATENDIDA
        // shows that the later entry's values win.
        Assert.Equal("ATENDIDA", context.Set<RelVisSituacaoRecomendacao>().Single(x => x.RowId == rowId).DscNome);
    }

    [Fact]
    public async Task Import_ACompanyDeletedOnTheServer_IsMarkedDeletedLocally()
    {
        using var scope = factory.Services.CreateScope();
        var stored = new Empresa { RowId = Guid.NewGuid(), CodEmpresa = 7, DscNomeFantasia = "COOPERATIVA", Ativo = true };
        var deleted = new DateTime(2025, 3, 1);
        var context = await Import(scope, "Empresa", new ResultSynchronizationDto
        {
            EMPRESA = [new() { RowId = stored.RowId, COD_EMPRESA = 7, DSC_NOME_FANTASIA = "COOPERATIVA", DatExclusao = deleted }]
        }, stored);

        // The stored company had no exclusion date; after the import it carries the server's
        // DatExclusao.
        Assert.Equal(deleted, context.Set<Empresa>().Single(x => x.RowId == stored.RowId).DatExclusao);
    }

    [Fact]
    public async Task Import_AnIndicatorWithoutItsCreator_IsStored()
    {
        using var scope = factory.Services.CreateScope();
        // A random code from 100,000 upwards keeps this test's COD_VISITA and COD_ITEM unlikely to
        // match rows left by other tests in the shared fixture.
        var code = Random.Shared.Next(100_000, int.MaxValue);
        var propriedade = new Propriedade { RowId = Guid.NewGuid(), Ativo = true };
        var item = new Item { RowId = Guid.NewGuid(), CodItem = code, NmItem = "Milho", Ativo = true };
        var visita = new Visita { RowId = Guid.NewGuid(), CodVisita = code, CodPropriedade = propriedade.RowId, Ativo = true };
        var rowId = Guid.NewGuid();
        // The payload names its visit and item by integer codes and sets no creator; the step must
        // still link the row and store it.
        var context = await Import(scope, "VisitaIndicadorProducaoRenda", new ResultSynchronizationDto
        {
            VISITA_INDICADOR_PRODUCAO_RENDA = [new() { RowId = rowId, COD_VISITA = code, COD_ITEM = code, NUM_CONSUMIDO = 12.5m }]
        }, propriedade, item, visita);

        Assert.Equal(12.5m, context.Set<VisitaIndicadorProducaoRenda>().Single(x => x.RowId == rowId).NumConsumido);
    }
}
