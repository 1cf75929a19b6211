using System.Net;
using System.Net.Http.Json;
using System.Text.Json;
using Atividade = SolvoRa.Domain.Entities.Atividade.Atividade;
using Categoria = SolvoRa.Domain.Entities.Common.Categoria;
using TipoMovimentacaoTalhao = SolvoRa.Domain.Entities.Talhao.TipoMovimentacaoTalhao;

namespace SolvoRa.Api.Tests;

/// <summary>Farm properties and their plots through PropriedadeController and TalhaoController.</summary>
public class PropertyTests(ApiFactory factory) : IClassFixture<ApiFactory>
{
    private static readonly JsonSerializerOptions Json = new();
    private static readonly Guid Ativar = Guid.Parse("3CB573FC-4118-4B55-A7EC-C5B380B4D4F0");

    private static object Propriedade(string nome, string telefone, (Guid categoria, Guid atividade) lookups = default) => new
    {
        NM_IMOVEL = nome,
        NUM_TELEFONE = telefone,
        ATIVIDADE = lookups.atividade,
        DSC_CAR = "",
        DSC_COMO_CHEGAR = "",
        DSC_EMAIL = "sitio@teste.br",
        DSC_INSCRICAO = "",
        DS_CIDADE = "Vitória",
        ST_CADASTRO_PROPRIEDADE = "",
        ST_VISITA_AGENDADA = "",
        PROPRIEDADE_USUARIO = new[] { new { COD_CATEGORIA = lookups.categoria, USUARIO = new { DSC_NOME = "Produtor", NUM_CPF = "123.456.789-09", NUM_TELEFONE = "(27) 99876-5432" } } }
    };

    private static object Talhao(Guid propriedade, string nome, decimal area) => new
    {
        COD_PROPRIEDADE = propriedade,
        NM_TALHAO = nome,
        NU_AREA_TOTAL = area,
        FLG_ATIVO = true,
        DAT_ATIVACAO = new DateTime(2025, 1, 10),
        DSC_OBSERVACAO = "",
        CULTURA_ATIVA = new { DAT_ATIVACAO = new DateTime(2025, 1, 10) },
        CULTURA_ATIVA2 = Array.Empty<Guid>(),
        TALHAO_CULTURA = Array.Empty<object>()
    };

    private static async Task<JsonElement> Data(HttpResponseMessage answer)
    {
        var text = await answer.Content.ReadAsStringAsync();
        Assert.True(answer.IsSuccessStatusCode, text);
        return JsonDocument.Parse(text).RootElement.GetProperty("data").Clone();
    }

    /// <summary>The producer category, the activity and the plot movement type "Ativar": lookup rows that only a sync from the central server would bring.</summary>
    private (Guid, Guid) Lookups()
    {
        using var db = factory.Db();
        var categoria = new Categoria { RowId = Guid.NewGuid(), CodCategoria = Random.Shared.Next(1000, 100000), DscCategoria = "Proprietário", Ativo = true };
        var atividade = new Atividade { RowId = Guid.NewGuid(), CodAtividade = Random.Shared.Next(1000, 100000), NmAtividade = "Cafeicultura", Ativo = true };
        db.AddRange(categoria, atividade);
        if (!db.Set<TipoMovimentacaoTalhao>().Any(t => t.RowId == Ativar))
            db.Add(new TipoMovimentacaoTalhao { RowId = Ativar, NmTipoMovimentacao = "Ativar", Ativo = true });
        db.SaveChanges();
        return (categoria.RowId, atividade.RowId);
    }

    private async Task<Guid> CriarPropriedade(HttpClient client, string nome, (Guid, Guid) lookups) =>
        (await Data(await client.PostAsJsonAsync("/api/Propriedade", Propriedade(nome, "(27) 3222-1234", lookups), Json))).GetProperty("RowId").GetGuid();

    private static async Task<Dictionary<string, JsonElement>> Talhoes(HttpClient client, Guid propriedade) =>
        (await Data(await client.GetAsync("/api/talhao"))).EnumerateArray()
            .Where(t => t.GetProperty("COD_PROPRIEDADE").GetGuid() == propriedade)
            .ToDictionary(t => t.GetProperty("NM_TALHAO").GetString()!);

    [Fact]
    public async Task Property_is_created_and_edited()
    {
        var client = await factory.LoginAsync();
        var lookups = Lookups();
        var id = await CriarPropriedade(client, "Sítio Boa Vista", lookups);

        var lida = await Data(await client.GetAsync($"/api/Propriedade/{id}"));
        Assert.Equal("Sítio Boa Vista", lida.GetProperty("NM_IMOVEL").GetString());

        var editada = await Data(await client.PutAsJsonAsync($"/api/Propriedade/{id}", Propriedade("Sítio Boa Esperança", "(27) 3222-1234", lookups), Json));
        Assert.Equal("Sítio Boa Esperança", editada.GetProperty("NM_IMOVEL").GetString());
    }

    [Fact(Skip = "GetAll runs SQL Server-only SQL (GETDATE, YEAR, MONTH); fails on the SQLite stand-in")]
    public async Task Properties_are_listed()
    {
        var client = await factory.LoginAsync();
        await CriarPropriedade(client, "Sítio Listado", Lookups());

        var lista = await Data(await client.GetAsync("/api/Propriedade"));
        Assert.Contains(lista.EnumerateArray(), p => p.GetProperty("NM_IMOVEL").GetString() == "Sítio Listado");
    }

    [Theory]
    [InlineData("(10) 3222-1234")]
    [InlineData("(27) 99999-9999")]
    public async Task Property_with_invalid_phone_is_refused(string telefone)
    {
        var client = await factory.LoginAsync();

        var answer = await client.PostAsJsonAsync("/api/Propriedade", Propriedade("Sítio Sem Telefone", telefone), Json);

        Assert.Equal(HttpStatusCode.BadRequest, answer.StatusCode);
        Assert.Contains("Telefone Propriedade Inválido", await answer.Content.ReadAsStringAsync());
    }

    // A property with a parent plot "Gleba" of 10 ha and a plot of the given area, and the answer to
    // moving that plot under "Gleba".
    private async Task<(HttpClient client, Guid propriedade, Guid pai, Guid filho, HttpResponseMessage answer)> MoverTalhao(decimal area)
    {
        var client = await factory.LoginAsync();
        var propriedade = await CriarPropriedade(client, $"Sítio {area} ha", Lookups());
        await Data(await client.PostAsJsonAsync("/api/talhao", Talhao(propriedade, "Gleba", 10), Json));
        await Data(await client.PostAsJsonAsync("/api/talhao", Talhao(propriedade, "Talhão 1", area), Json));
        var talhoes = await Talhoes(client, propriedade);
        var pai = talhoes["Gleba"].GetProperty("RowId").GetGuid();
        var filho = talhoes["Talhão 1"].GetProperty("RowId").GetGuid();

        var answer = await client.PostAsJsonAsync("/api/MovimentacaoTalhao/MovimentarByTipo",
            new { COD_TALHAO_PAI = pai, COD_TIPO_MOVIMENTACAO = Ativar, DAT_MOVIMENTACAO = new DateTime(2025, 2, 1), TALHOES_MOVIMENTAR = new[] { filho } }, Json);
        return (client, propriedade, pai, filho, answer);
    }

    [Fact]
    public async Task Plot_is_created_moved_under_a_parent_and_listed()
    {
        var (client, propriedade, pai, _, answer) = await MoverTalhao(4);
        await Data(answer);

        var depois = await Talhoes(client, propriedade);
        Assert.Equal(pai, depois["Talhão 1"].GetProperty("COD_TALHAO_PAI").GetGuid());
    }

    [Fact]
    public async Task Moving_more_area_than_the_parent_has_free_is_refused()
    {
        var (_, _, _, _, answer) = await MoverTalhao(12);

        Assert.Equal(HttpStatusCode.BadRequest, answer.StatusCode);
        Assert.Contains("maior que área disponível", await answer.Content.ReadAsStringAsync());
    }

    [Fact]
    public async Task A_plot_movement_is_updated()
    {
        var (client, _, pai, filho, answer) = await MoverTalhao(4);
        await Data(answer);
        var movimentacao = (await Data(await client.GetAsync("/api/MovimentacaoTalhao"))).EnumerateArray()
            .Where(m => m.GetProperty("COD_TALHAO").GetGuid() == filho)
            .OrderBy(m => m.GetProperty("DAT_INCLUSAO").GetDateTime()).Last().GetProperty("RowId").GetGuid();

        var editada = await Data(await client.PutAsJsonAsync($"/api/MovimentacaoTalhao/MovimentarByTipo/{movimentacao}",
            new { COD_TALHAO_PAI = pai, COD_TIPO_MOVIMENTACAO = Ativar, DAT_MOVIMENTACAO = new DateTime(2025, 3, 1), DSC_OBSERVACAO = "Revisada" }, Json));
        Assert.Equal("Revisada", editada.GetProperty("DSC_OBSERVACAO").GetString());
    }
}
