using System.Net;
using System.Net.Http.Json;
using System.Text.Json;
using SolvoRa.Domain.Entities;
using SolvoRa.Domain.Entities.ProdutivoBovinoLeite;
using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;
using SolvoRa.Domain.Entities.ProdutivoBovinoCorte;
using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaCorte;
using Atividade = SolvoRa.Domain.Entities.Atividade.Atividade;
using Usuario = SolvoRa.Domain.Entities.Usuario.Usuario;
using Propriedade = SolvoRa.Domain.Entities.Propriedade.Propriedade;
using PropriedadeTecnico = SolvoRa.Domain.Entities.Propriedade.PropriedadeTecnico;

namespace SolvoRa.Api.Tests;

/// <summary>
/// The four herds (dairy, beef, sheep/goat meat, sheep/goat milk) through their controllers: a lot
/// and an animal (an animal category where the herd is kept by lot) created, listed, edited and
/// deleted, an event of the herd recorded and read back, and an input the code checks refused.
/// </summary>
public class LivestockTests(ApiFactory factory) : IClassFixture<ApiFactory>
{
    private static readonly Guid Producao = new("6DA0327A-6E6E-462F-A2BB-FD0251AD7F71");
    private static readonly Guid Lactante = new("DE1E6254-A23C-4890-BED9-CF4C3FDC613D");
    private static readonly Guid Bovino = new("5E36CE59-A0C2-46BC-9473-D85A43C95659");
    private static readonly Guid OvProducao = new("6B943A0C-E1E2-4FC9-AD55-487ECEE0699A");
    private static readonly Guid OvLactante = new("7A982C2E-BBC3-4D31-BF60-66C008CF500A");

    [Fact]
    public async Task Dairy()
    {
        var client = await ClientAsync();
        Seed(new Especie { RowId = Bovino, DscEspecie = "Bovino", Ativo = true }, new TipoUso { RowId = Producao, DscNome = "Produção", Ativo = true },
            new CategoriaAnimal { RowId = Lactante, DscNome = "Lactante", FlgSexo = "F", Ativo = true });
        var lote = await CriarAsync(client, "api/LoteProducao", "api/LoteProducao", new() { ["NM_LOTE_PRODUCAO"] = "Lote 1" });
        await AlterarAsync(client, "api/LoteProducao", lote, new() { ["NM_LOTE_PRODUCAO"] = "Lote 2" });
        var animal = await CriarAsync(client, "api/Animal", "api/Animal/getAll", new()
        {
            ["NM_ANIMAL"] = "Mimosa", ["DSC_IDENTIFICACAO"] = "12", ["FLG_SEXO"] = "F", ["COD_TIPO_USO"] = Producao, ["COD_ESPECIE"] = Bovino,
            ["COD_CATEGORIA_ANIMAL"] = Lactante, ["COD_LOTE_PRODUCAO"] = lote,
        });
        await AlterarAsync(client, "api/Animal", animal, new()
        {
            ["NM_ANIMAL"] = "Estrela", ["DSC_IDENTIFICACAO"] = "12", ["FLG_SEXO"] = "F", ["COD_TIPO_USO"] = Producao, ["COD_ESPECIE"] = Bovino, ["COD_CATEGORIA_ANIMAL"] = Lactante,
        });

        // Milk control: a record under an unknown id is added, then listed on its milking date.
        Assert.Equal(HttpStatusCode.OK, (await client.PutAsJsonAsync($"api/ControleLeiteiro/{Guid.NewGuid()}",
            new { DAT_ORDENHA = "2026-12-01", ORDENHA_1 = 12.5, COD_ANIMAL = animal })).StatusCode);
        Assert.Contains("12.5", await client.GetStringAsync("api/ControleLeiteiro?date=2026-12-01&x=x"));

        // The route id must be the animal in the body; an unknown lot cannot be edited.
        await RecusadoAsync(client.PutAsJsonAsync($"api/Animal/{animal}", new { RowId = Guid.NewGuid(), NM_ANIMAL = "X" }));
        await RecusadoAsync(client.PutAsJsonAsync($"api/LoteProducao/{Guid.NewGuid()}", new { NM_LOTE_PRODUCAO = "X" }));

        await ExcluirAsync(client, "api/Animal", animal);
        await ExcluirAsync(client, "api/LoteProducao", lote);
    }

    // Beef and sheep/goat meat herds are kept by lot, one per animal category (a lookup the sync
    // brings; its create DTO carries only RowId, so a category can't be made through the API): listing
    // the categories of a farm of that activity gives each category its lot there.
    [Fact]
    public async Task Beef()
    {
        var client = await ClientAsync(new("872D7585-8EBE-4176-B0E7-3068C79575BC"));
        var categoria = Guid.NewGuid();
        Seed(new CorteAnimalCategoria { RowId = categoria, NmCategoria = $"Matrizes {categoria}", FlgSexo = "F", Ativo = true });
        Assert.Contains(categoria.ToString(), await client.GetStringAsync("api/AnimalCategoriaCorte"), StringComparison.OrdinalIgnoreCase);
        await AlterarAsync(client, "api/AnimalCategoriaCorte", categoria, new());
        var lote = LoteDe(await DataAsync(await client.GetAsync("api/LoteCorte")), categoria);
        await AlterarAsync(client, "api/LoteCorte", lote, new());

        // Weighing: an unknown id is saved as a new weighing of the lot, then read back on its date.
        var pesagem = Guid.NewGuid();
        Assert.Equal(HttpStatusCode.OK, (await client.PutAsJsonAsync($"api/PesagemCorte/{pesagem}", new Dictionary<string, object?>
        {
            ["RowId"] = pesagem, ["COD_CORTE_LOTE"] = lote, ["COD_CORTE_ANIMAL_CATEGORIA"] = categoria,
            ["DAT_PESAGEM"] = "2026-12-01", ["NU_PESO_ATUAL"] = 330,
        })).StatusCode);
        Assert.Contains("\"NU_PESO_ATUAL\":330", await client.GetStringAsync("api/PesagemCorte/PorDatPesagem/2026-12-01"));

        // A breeding season is edited only under its own id; a farm of another activity gets no beef lots.
        await RecusadoAsync(client.PutAsJsonAsync($"api/EstacaoMontaCorte/{Guid.NewGuid()}", new { RowId = Guid.NewGuid(), NM_ESTACAO_MONTA = "X" }));
        await RecusadoAsync((await ClientAsync()).GetAsync("api/AnimalCategoriaCorte"));

        await ExcluirAsync(client, "api/LoteCorte", lote);
        await ExcluirAsync(client, "api/AnimalCategoriaCorte", categoria);
    }

    [Fact]
    public async Task SheepAndGoatMeat()
    {
        var client = await ClientAsync(new("C2EF4CFE-33E3-4524-9192-29B31B1F4C54"));
        var categoria = Guid.NewGuid();
        Seed(new OvCorteAnimalCategoria { RowId = categoria, NmCategoria = $"Matrizes {categoria}", FlgSexo = "F", Ativo = true });
        Assert.Contains(categoria.ToString(), await client.GetStringAsync("api/AnimalCategoriaOvinoCorte"), StringComparison.OrdinalIgnoreCase);
        await DataAsync(await client.PostAsync("api/AnimalCategoriaOvinoCorte/VerificaLotes", null));
        var lote = LoteDe(await DataAsync(await client.GetAsync("api/LoteOvinoCorte/GetAll")), categoria);
        await AlterarAsync(client, "api/LoteOvinoCorte", lote, new());

        // Movement of the lot: recorded, then listed.
        var movimentacao = await CriarAsync(client, "api/AnimalMovimentacaoOvinoCorte", "api/AnimalMovimentacaoOvinoCorte", new()
        {
            ["COD_CORTE_LOTE"] = lote, ["COD_CORTE_ANIMAL_CATEGORIA"] = categoria, ["DAT_REFERENCIA"] = "2026-12-01", ["NU_QTD_INICIAL"] = 10,
        });

        // A movement is edited only under its own id.
        await RecusadoAsync(client.PutAsJsonAsync($"api/AnimalMovimentacaoOvinoCorte/{movimentacao}", new { RowId = Guid.NewGuid() }));

        // Weighing of the lot: recorded, then listed. A covering (no route writes one; a sync brings
        // it) is read back among the season's records.
        await CriarAsync(client, "api/PesagemOvinoCorte", "api/PesagemOvinoCorte", new()
        {
            ["COD_CORTE_LOTE"] = lote, ["DAT_PESAGEM"] = "2026-12-01", ["NU_PESO_ATUAL"] = 35,
        });
        var estacao = await CriarAsync(client, "api/EstacaoMontaOvinoCorte", "api/EstacaoMontaOvinoCorte", new() { ["NM_ESTACAO_MONTA"] = "Estação 1" });
        var cobertura = Guid.NewGuid();
        Seed(new OvCorteCobertura { RowId = cobertura, CodCorteLote = lote, CodCorteEstacaoMonta = estacao, NuQtdVacasCobertas = 8, Ativo = true });
        Assert.Contains(cobertura.ToString(), await client.GetStringAsync($"api/CoberturaOvinoCorte/CoberturasPorEstacaoMonta/{estacao}/true?categorias={categoria}"),
            StringComparison.OrdinalIgnoreCase);

        await ExcluirAsync(client, "api/AnimalMovimentacaoOvinoCorte", movimentacao);
        await ExcluirAsync(client, "api/LoteOvinoCorte", lote);
        await ExcluirAsync(client, "api/AnimalCategoriaOvinoCorte", categoria);
    }

    /// <summary>The lot the program made for the category (named after it).</summary>
    private static Guid LoteDe(JsonElement lotes, Guid categoria) =>
        lotes.EnumerateArray().Single(l => l.GetProperty("NM_LOTE").GetString() == $"Matrizes {categoria}").GetProperty("RowId").GetGuid();

    [Fact]
    public async Task SheepAndGoatMilk()
    {
        var client = await ClientAsync();
        Seed(new OvLeiteTipoUso { RowId = OvProducao, DscNome = "Produção", Ativo = true },
            new OvLeiteCategoriaAnimal { RowId = OvLactante, DscNome = "Lactante", FlgSexo = "F", Ativo = true });
        var lote = await CriarAsync(client, "api/OvLeiteLoteProducao", "api/OvLeiteLoteProducao", new() { ["NM_LOTE_PRODUCAO"] = "Lote 1" });
        await AlterarAsync(client, "api/OvLeiteLoteProducao", lote, new() { ["NM_LOTE_PRODUCAO"] = "Lote 2" });
        var animal = await CriarAsync(client, "api/OvLeiteAnimal", "api/OvLeiteAnimal/getAll", new()
        {
            ["NM_ANIMAL"] = "Cabrita", ["FLG_SEXO"] = "F", ["COD_OV_LEITE_CATEGORIA_ANIMAL"] = OvLactante,
            ["COD_OV_LEITE_TIPO_USO"] = OvProducao, ["COD_OV_LEITE_LOTE_PRODUCAO"] = lote,
        });
        await AlterarAsync(client, "api/OvLeiteAnimal", animal, new()
        {
            ["NM_ANIMAL"] = "Cabrita 2", ["FLG_SEXO"] = "F", ["COD_OV_LEITE_CATEGORIA_ANIMAL"] = OvLactante, ["COD_OV_LEITE_TIPO_USO"] = OvProducao,
        });

        // Milk control: saved under a new id for the lactating animal, then listed on its date.
        var controle = Guid.NewGuid();
        await AlterarAsync(client, "api/OvLeiteControleLeiteiro", controle, new()
        {
            ["COD_OV_LEITE_ANIMAL"] = animal, ["DAT_ORDENHA"] = "2026-12-01", ["ORDENHA_1"] = 2.5, ["DAT_CONTROLE"] = "2026-12-01",
        });
        Assert.Contains(controle.ToString(), await client.GetStringAsync("api/OvLeiteControleLeiteiro?date=2026-12-01&x=x"), StringComparison.OrdinalIgnoreCase);

        // A lot is edited only under its own id.
        await RecusadoAsync(client.PutAsJsonAsync($"api/OvLeiteLoteProducao/{lote}", new { RowId = Guid.NewGuid(), NM_LOTE_PRODUCAO = "X" }));

        await ExcluirAsync(client, "api/OvLeiteControleLeiteiro", controle);
        await ExcluirAsync(client, "api/OvLeiteAnimal", animal);
        await ExcluirAsync(client, "api/OvLeiteLoteProducao", lote);
    }

    /// <summary>A client with the token and, in the "propriedade" header, the technician's link to a farm of the activity (as a sync brings them).</summary>
    private async Task<HttpClient> ClientAsync(Guid? atividade = null)
    {
        var client = await factory.LoginAsync();
        (await client.GetAsync("api/PropriedadeTecnico")).EnsureSuccessStatusCode(); // the tenant database now exists
        var (propriedade, tecnico) = (Guid.NewGuid(), Guid.NewGuid());
        Guid usuario;
        using (var db = factory.Db()) usuario = db.Set<Usuario>().Single(u => u.Username == "tecnico").RowId; // put in by the login
        Seed(new Propriedade { RowId = propriedade, Ativo = true });
        if (atividade is Guid id) Seed(new Atividade { RowId = id, NmAtividade = "Atividade", Ativo = true });
        Seed(new PropriedadeTecnico { RowId = tecnico, CodPropriedade = propriedade, CodAtividade = atividade, CodUsuarioTecnico = usuario, Ativo = true });
        client.DefaultRequestHeaders.Add("propriedade", tecnico.ToString());
        return client;
    }

    /// <summary>Puts in the lookup rows a sync from the central server would bring (those already there are skipped).</summary>
    private void Seed(params EntityBase[] rows)
    {
        using var db = factory.Db();
        foreach (var row in rows)
            if (db.Find(row.GetType(), row.RowId) == null)
                db.Add(row);
        db.SaveChanges();
    }

    /// <summary>POSTs the body under a new RowId, checks the list holds it, returns the id.</summary>
    private static async Task<Guid> CriarAsync(HttpClient client, string rota, string lista, Dictionary<string, object?> corpo)
    {
        corpo["RowId"] = Guid.NewGuid();
        var id = (await DataAsync(await client.PostAsJsonAsync(rota, corpo))).GetProperty("RowId").GetGuid();
        Assert.Contains(id.ToString(), await client.GetStringAsync(lista), StringComparison.OrdinalIgnoreCase);
        return id;
    }

    private static async Task AlterarAsync(HttpClient client, string rota, Guid id, Dictionary<string, object?> corpo)
    {
        corpo["RowId"] = id;
        await DataAsync(await client.PutAsJsonAsync($"{rota}/{id}", corpo));
    }

    private static async Task ExcluirAsync(HttpClient client, string rota, Guid id) =>
        Assert.Equal(HttpStatusCode.OK, (await client.DeleteAsync($"{rota}/{id}")).StatusCode);

    private static async Task RecusadoAsync(Task<HttpResponseMessage> pedido) =>
        Assert.Equal(HttpStatusCode.BadRequest, (await pedido).StatusCode);

    private static async Task<JsonElement> DataAsync(HttpResponseMessage answer)
    {
        var text = await answer.Content.ReadAsStringAsync();
        Assert.True(answer.StatusCode == HttpStatusCode.OK, text);
        using var json = JsonDocument.Parse(text);
        return json.RootElement.GetProperty("data").Clone();
    }
}
