using System.Net.Http.Headers;
using System.Net.Http.Json;
using System.Text.Json;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.EntityFrameworkCore;
using SolvoRa.Domain.Entities;
using SolvoRa.Infrastructure.Data.Contexts;
using Atividade = SolvoRa.Domain.Entities.Atividade.Atividade;
using Propriedade = SolvoRa.Domain.Entities.Propriedade.Propriedade;
using PropriedadeTecnico = SolvoRa.Domain.Entities.Propriedade.PropriedadeTecnico;
using Usuario = SolvoRa.Domain.Entities.Usuario.Usuario;

// Each factory builds the program, and the program configures Mapster's global mappings as it
// starts: test classes run one after another so that no start resets them under another's request.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SolvoRa.Api.Tests;

/// <summary>
/// The program as Program.cs builds it, on the SQLite stand-in, each factory with its own folder of
/// tenant databases.
/// </summary>
public class ApiFactory : WebApplicationFactory<Program>
{
    private readonly string _dir = Directory.CreateTempSubdirectory("solvora-tests").FullName;

    protected override void ConfigureWebHost(IWebHostBuilder builder)
    {
        builder.UseSetting("DatabaseProvider", "Sqlite");
        builder.UseSetting("ConnectionStrings:DatabaseConnection", $"Data Source={Path.Combine(_dir, "{my_DB!N@m#}.db")}");
    }

    /// <summary>Logs in through POST /account/authentication with Test set; a client that sends the token.</summary>
    public async Task<HttpClient> LoginAsync(string username = "tecnico", string password = "Senha@123")
    {
        var client = CreateClient();
        var answer = await client.PostAsJsonAsync("/account/authentication", new { Test = true, Username = username, Password = password });
        answer.EnsureSuccessStatusCode();
        using var json = JsonDocument.Parse(await answer.Content.ReadAsStringAsync());
        var token = json.RootElement.GetProperty("data").GetProperty("access_token").GetString();
        client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", token);
        return client;
    }

    /// <summary>The tenant database of a logged-in user, to put in the rows that only a sync would bring.</summary>
    public SolvoRaDbContext Db(string username = "tecnico") =>
        new(new DbContextOptionsBuilder<SolvoRaDbContext>()
            .UseSqlite($"Data Source={Directory.GetFiles(_dir, $"*SOLVORA_{username.ToUpper()}.db").Single()}").Options);

    /// <summary>Puts one row into the tecnico's tenant database.</summary>
    public T Seed<T>(T row) where T : EntityBase
    {
        Seed(new EntityBase[] { row });
        return row;
    }

    /// <summary>Puts in the lookup rows a sync from the central server would bring (those already there are skipped).</summary>
    public void Seed(params EntityBase[] rows)
    {
        using var db = Db();
        foreach (var row in rows)
            if (db.Find(row.GetType(), row.RowId) == null)
                db.Add(row);
        db.SaveChanges();
    }

    /// <summary>A client with the token and, in the "propriedade" header, the technician's link to a farm of the activity (as a sync brings them).</summary>
    public async Task<HttpClient> ClientAsync(Guid? atividade = null)
    {
        var client = await LoginAsync();
        (await client.GetAsync("api/PropriedadeTecnico")).EnsureSuccessStatusCode(); // the tenant database now exists
        var (propriedade, tecnico) = (Guid.NewGuid(), Guid.NewGuid());
        Guid usuario;
        using (var db = Db()) usuario = db.Set<Usuario>().Single(u => u.Username == "tecnico").RowId; // put in by the login
        Seed(new Propriedade { RowId = propriedade, Ativo = true });
        if (atividade is Guid id) Seed(new Atividade { RowId = id, NmAtividade = "Atividade", Ativo = true });
        Seed(new PropriedadeTecnico { RowId = tecnico, CodPropriedade = propriedade, CodAtividade = atividade, CodUsuarioTecnico = usuario, Ativo = true });
        client.DefaultRequestHeaders.Add("propriedade", tecnico.ToString());
        return client;
    }
}
