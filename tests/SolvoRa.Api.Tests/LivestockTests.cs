using System.Net;
using System.Net.Http.Json;
using System.Text.Json;
using SolvoRa.Domain.Entities;
using SolvoRa.Domain.Entities.ProdutivoBovinoLeite;
using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;
using SolvoRa.Domain.Entities.ProdutivoBovinoCorte;
using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaCorte;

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
        var client = await factory.ClientAsync();
        factory.Seed(new Especie { RowId = Bovino, DscEspecie = "Bovino", Ativo = true }, new TipoUso { RowId = Producao, DscNome = "Produção", Ativo = true },
            new CategoriaAnimal { RowId = Lactante, DscNome = "Lactante", FlgSexo = "F", Ativo = true });
        var lote = await CriarAsync(client, "api/LoteProducao", "api/LoteProducao", new() { ["NM_LOTE_PRODUCAO"] = "Lote 1" });
        await AlterarAsync(client, "api/LoteProducao", lote, new() { ["NM_LOTE_PRODUCAO"] = "Lote 2" });
        var animal = await CriarAsync(client, "api/Animal", "api/Animal/getAll", new()
        {
            ["NM_ANIMAL"] = "Mimosa", ["DSC_IDENTIFICACAO"] = "12", ["FLG_SEXO"] = "F", ["COD_TIPO_USO"] = Producao, ["COD_ESPECIE"] = Bovino,
            ["COD_CATEGORIA_ANIMAL"] = Lactante, ["COD_LOTE_PRODUCAO"] = lote,
        });
        // The update and MoverAnimais change the animal's lot (the lot loaded with the animal doesn't take it back).
        var outroLote = await CriarAsync(client, "api/LoteProducao", "api/LoteProducao", new() { ["NM_LOTE_PRODUCAO"] = "Lote 3" });
        await AlterarAsync(client, "api/Animal", animal, new()
        {
            ["NM_ANIMAL"] = "Estrela", ["DSC_IDENTIFICACAO"] = "12", ["FLG_SEXO"] = "F", ["COD_TIPO_USO"] = Producao, ["COD_ESPECIE"] = Bovino, ["COD_CATEGORIA_ANIMAL"] = Lactante,
            ["COD_LOTE_PRODUCAO"] = outroLote,
        });
        Assert.Equal(outroLote, (await DataAsync(await client.GetAsync($"api/Animal/{animal}"))).GetProperty("COD_LOTE_PRODUCAO").GetGuid());
        await DataAsync(await client.PostAsJsonAsync("api/MoverAnimais", new { RowId = lote, ANIMAIS = new[] { animal } }));
        Assert.Equal(lote, (await DataAsync(await client.GetAsync($"api/Animal/{animal}"))).GetProperty("COD_LOTE_PRODUCAO").GetGuid());

        // Milk control: a record under an unknown id is added, listed on its milking date, then its three milkings changed.
        Assert.Equal(HttpStatusCode.OK, (await client.PutAsJsonAsync($"api/ControleLeiteiro/{Guid.NewGuid()}",
            new { DAT_ORDENHA = "2026-12-01", ORDENHA_1 = 12.5, COD_ANIMAL = animal })).StatusCode);
        var controle = (await DataAsync(await client.GetAsync("api/ControleLeiteiro?date=2026-12-01&x=x"))).EnumerateArray()
            .Single(c => c.GetProperty("ORDENHA_1").GetDecimal() == 12.5m).GetProperty("RowId").GetGuid();
        await AlterarAsync(client, "api/ControleLeiteiro", controle, new()
        {
            ["DAT_ORDENHA"] = "2026-12-01", ["ORDENHA_1"] = 13, ["ORDENHA_2"] = 11, ["ORDENHA_3"] = 4, ["COD_ANIMAL"] = animal,
        });
        Assert.Equal(4, (await DataAsync(await client.GetAsync($"api/ControleLeiteiro/{controle}"))).GetProperty("ORDENHA_3").GetDecimal());

        // A weighing's date is listed among the weighing dates.
        Assert.Equal(HttpStatusCode.OK, (await client.PutAsJsonAsync($"api/Pesagem/{Guid.NewGuid()}",
            new { COD_ANIMAL = animal, DAT_PESAGEM = "2026-11-20", VLR_PESO = 452.5 })).StatusCode);
        Assert.Contains("2026-11-20", (await DataAsync(await client.GetAsync("api/Pesagem/getPesagemLancDates"))).ToString());

        // The route id must be the animal in the body; an unknown lot cannot be edited.
        await RecusadoAsync(client.PutAsJsonAsync($"api/Animal/{animal}", new { RowId = Guid.NewGuid(), NM_ANIMAL = "X" }));
        await RecusadoAsync(client.PutAsJsonAsync($"api/LoteProducao/{Guid.NewGuid()}", new { NM_LOTE_PRODUCAO = "X" }));

        await ExcluirAsync(client, "api/Animal", animal);
        await ExcluirAsync(client, "api/LoteProducao", lote);
    }

    // A category's value saved twice under the listing's id (the second save adds a row): the herd value takes the latest, not their sum.
    [Fact]
    public async Task DairyHerdValueTakesTheLatestValueOfACategory()
    {
        var client = await factory.ClientAsync(SolvoRa.Domain.Entities.Atividade.Atividade.BOVINOCULTURA_DE_LEITE);
        factory.Seed(new Especie { RowId = Bovino, DscEspecie = "Bovino", Ativo = true }, new TipoUso { RowId = Producao, DscNome = "Produção", Ativo = true },
            new CategoriaAnimal { RowId = Lactante, DscNome = "Lactante", FlgSexo = "F", Ativo = true });
        var lote = await CriarAsync(client, "api/LoteProducao", "api/LoteProducao", new() { ["NM_LOTE_PRODUCAO"] = "Lote 1" });
        await CriarAsync(client, "api/Animal", "api/Animal/getAll", new()
        {
            ["NM_ANIMAL"] = "Mimosa", ["DSC_IDENTIFICACAO"] = "12", ["FLG_SEXO"] = "F", ["COD_TIPO_USO"] = Producao, ["COD_ESPECIE"] = Bovino,
            ["COD_CATEGORIA_ANIMAL"] = Lactante, ["COD_LOTE_PRODUCAO"] = lote,
        });
        var valor = (await DataAsync(await client.GetAsync("api/ValorAnimais"))).EnumerateArray().Single(v => v.GetProperty("COD_CATEGORIA_ANIMAL").GetGuid() == Lactante);
        foreach (var vlr in new[] { 2000, 2500 })
            await DataAsync(await client.PutAsJsonAsync($"api/ValorAnimais/{valor.GetProperty("RowId").GetGuid()}",
                new { COD_CATEGORIA_ANIMAL = Lactante, VLR_UNITARIO = vlr, COD_PROPRIEDADE = valor.GetProperty("COD_PROPRIEDADE").GetGuid() }));
        var linha = JsonDocument.Parse(await (await client.PostAsync("api/RelatorioIR/valorRebanhoProducao", null)).Content.ReadAsStringAsync()).RootElement.EnumerateArray().Single();
        Assert.Equal((2500m, 2500m), (linha.GetProperty("VALOR_UNITARIO").GetDecimal(), linha.GetProperty("VALOR_TOTAL").GetDecimal()));
    }

    [Fact]
    public async Task DairyBreedingAndHealth()
    {
        var client = await factory.ClientAsync();
        factory.Seed(new Especie { RowId = Bovino, DscEspecie = "Bovino", Ativo = true }, new TipoUso { RowId = Producao, DscNome = "Produção", Ativo = true },
            new CategoriaAnimal { RowId = Lactante, DscNome = "Lactante", FlgSexo = "F", Ativo = true },
            new CategoriaAnimal { RowId = CategoriaAnimal.F_PL_SECA, DscNome = "Seca", FlgSexo = "F", Ativo = true },
            new CategoriaAnimal { RowId = CategoriaAnimal.M_REPRODUTOR, DscNome = "Reprodutor", FlgSexo = "M", Ativo = true },
            new SituacaoCobertura { RowId = SituacaoCobertura.NAO_DIAGNOSTICADO, DscNome = "Não diagnosticado", Ativo = true });
        var vaca = await CriarAsync(client, "api/Animal", "api/Animal/getAll", new()
        {
            ["NM_ANIMAL"] = "Mimosa", ["DSC_IDENTIFICACAO"] = "7", ["FLG_SEXO"] = "F", ["COD_TIPO_USO"] = Producao, ["COD_ESPECIE"] = Bovino, ["COD_CATEGORIA_ANIMAL"] = Lactante,
        });

        // Semen of a new bull (saved with no tag), then more semen of that bull: no second animal is made.
        await DataAsync(await client.PostAsJsonAsync("api/Semen", new { COD_ANIMAL = Guid.Empty, FLG_SEXADO = true, ANIMAL = new { NM_ANIMAL = "Touro Alfa" } }));
        var touro = (await DataAsync(await client.GetAsync("api/Semen"))).EnumerateArray().Single().GetProperty("COD_ANIMAL").GetGuid();
        await DataAsync(await client.PostAsJsonAsync("api/Semen", new { COD_ANIMAL = touro, FLG_SEXADO = false, ANIMAL = new { NM_ANIMAL = "Touro Alfa" } }));
        await DataAsync(await client.PostAsJsonAsync("api/Semen", new { COD_ANIMAL = touro, FLG_SEXADO = true })); // the bull alone, no animal data
        Assert.All((await DataAsync(await client.GetAsync("api/Semen"))).EnumerateArray(), s => Assert.Equal(touro, s.GetProperty("COD_ANIMAL").GetGuid()));
        using (var db = factory.Db()) Assert.Single(db.Set<Animal>().Where(a => a.NmAnimal == "Touro Alfa"));

        // A covering (no abortion reason) is saved and listed under its state.
        await DataAsync(await client.PostAsJsonAsync("api/Cobertura", new
        {
            COBERTURA = new { COD_FEMEA = vaca, COD_MACHO = touro, DAT_COBERTURA = "2026-10-01", FLG_INSEMINACAO_ARTIFICIAL = 0, COD_SITUACAO_COBERTURA = SituacaoCobertura.NAO_DIAGNOSTICADO },
        }));
        Assert.Contains(vaca.ToString(), await client.GetStringAsync($"api/Cobertura?situacaoCobertura={SituacaoCobertura.NAO_DIAGNOSTICADO}"), StringComparison.OrdinalIgnoreCase);

        // Drying-off makes the cow dry; its deletion makes her lactating again.
        await DataAsync(await client.PostAsJsonAsync("api/Secagem", new { ANIMAIS = new[] { vaca }, DAT_SECAGEM = "2026-11-25", DSC_OBSERVACAO = "fim" }));
        Assert.Equal(CategoriaAnimal.F_PL_SECA, (await DataAsync(await client.GetAsync($"api/Animal/{vaca}"))).GetProperty("COD_CATEGORIA_ANIMAL").GetGuid());
        await ExcluirAsync(client, "api/Secagem/Delete", (await DataAsync(await client.GetAsync("api/Secagem"))).EnumerateArray().Single().GetProperty("RowId").GetGuid());
        Assert.Equal(Lactante, (await DataAsync(await client.GetAsync($"api/Animal/{vaca}"))).GetProperty("COD_CATEGORIA_ANIMAL").GetGuid());

        // A health event's type is changed.
        var vacina = await CriarAsync(client, "api/TipoEventoSanitario", "api/TipoEventoSanitario", new() { ["DSC_TIPO_EVENTO_SANITARIO"] = "Vacina" });
        var vermifugo = await CriarAsync(client, "api/TipoEventoSanitario", "api/TipoEventoSanitario", new() { ["DSC_TIPO_EVENTO_SANITARIO"] = "Vermífugo" });
        await DataAsync(await client.PostAsJsonAsync("api/EventoSanitario", new { DAT_EVENTO = "2026-11-15", COD_TIPO_EVENTO_SANITARIO = vacina, DSC_OBSERVACAO = "dose 1", ANIMAIS = new[] { vaca } }));
        var evento = (await DataAsync(await client.GetAsync("api/EventoSanitario"))).EnumerateArray().Single().GetProperty("RowId").GetGuid();
        await AlterarAsync(client, "api/EventoSanitario", evento, new() { ["DAT_EVENTO"] = "2026-11-15", ["COD_ANIMAL"] = vaca, ["COD_TIPO_EVENTO_SANITARIO"] = vermifugo, ["DSC_OBSERVACAO"] = "dose 2" });
        Assert.Equal(vermifugo, (await DataAsync(await client.GetAsync($"api/EventoSanitario/{evento}"))).GetProperty("COD_TIPO_EVENTO_SANITARIO").GetGuid());

        // A calving (keyed by its covering) with a calf is deleted in one call, the calf's COD_PARTO cleared.
        Guid cobertura;
        using (var db = factory.Db()) cobertura = db.Set<Cobertura>().Single(c => c.CodFemea == vaca).RowId;
        await AlterarAsync(client, "api/Parto", cobertura, new() { ["COD_MAE"] = vaca, ["DAT_PARTO"] = "2026-12-20" });
        var cria = await CriarAsync(client, "api/Animal", "api/Animal/getAll", new()
        {
            ["NM_ANIMAL"] = "Bezerra", ["FLG_SEXO"] = "F", ["COD_TIPO_USO"] = Producao, ["COD_ESPECIE"] = Bovino, ["COD_CATEGORIA_ANIMAL"] = Lactante, ["COD_PARTO"] = cobertura,
        });
        var listada = (await DataAsync(await client.GetAsync($"api/Cobertura?situacaoCobertura={SituacaoCobertura.NAO_DIAGNOSTICADO}"))).EnumerateArray()
            .Single(c => c.GetProperty("RowId").GetGuid() == cobertura);
        Assert.Equal((1, "2026-12-20T00:00:00"), (listada.GetProperty("QTDE_CRIA").GetInt32(), listada.GetProperty("DAT_PARTO").GetString()));
        await ExcluirAsync(client, "api/Parto", cobertura);
        using (var db = factory.Db()) Assert.True(db.Set<Parto>().Find(cobertura) == null && db.Set<Animal>().Find(cria)!.CodParto == null);

        // An abortion with no description stores its reasons.
        var motivo = Guid.NewGuid();
        factory.Seed(new MotivoAborto { RowId = motivo, DscMotivo = "Brucelose", Ativo = true });
        await DataAsync(await client.PostAsJsonAsync("api/Aborto", new { COBERTURA = new[] { cobertura }, DAT_ABORTO = "2026-12-02", MOTIVO_ABORTO = new[] { motivo } }));
        Assert.Contains(motivo.ToString(), await client.GetStringAsync("api/MotivosAborto"), StringComparison.OrdinalIgnoreCase);
    }

    // Beef and sheep/goat meat herds are kept by lot, one per animal category (a lookup the sync
    // brings; the beef one is also made through the API here): listing the categories of a farm of
    // that activity gives each category its lot there.
    [Fact]
    public async Task Beef()
    {
        var client = await factory.ClientAsync(new("872D7585-8EBE-4176-B0E7-3068C79575BC"));
        var categoria = Guid.NewGuid();
        await DataAsync(await client.PostAsJsonAsync("api/AnimalCategoriaCorte", new { RowId = categoria, NM_CATEGORIA = $"Matrizes {categoria}", FLG_SEXO = "F" }));
        Assert.Contains(categoria.ToString(), await client.GetStringAsync("api/AnimalCategoriaCorte"), StringComparison.OrdinalIgnoreCase);
        await AlterarAsync(client, "api/AnimalCategoriaCorte", categoria, new() { ["NM_CATEGORIA"] = "Novilhas", ["FLG_SEXO"] = "F" });
        Assert.Contains("Novilhas", await client.GetStringAsync("api/AnimalCategoriaCorte"));
        var lote = LoteDe(await DataAsync(await client.GetAsync("api/LoteCorte")), categoria);
        // The lot's PUT renames it and moves it to another category (the loaded category doesn't take it back).
        var outra = Guid.NewGuid();
        await DataAsync(await client.PostAsJsonAsync("api/AnimalCategoriaCorte", new { RowId = outra, NM_CATEGORIA = $"Matrizes {outra}", FLG_SEXO = "F" }));
        await AlterarAsync(client, "api/LoteCorte", lote, new() { ["NM_LOTE"] = "Lote renomeado", ["COD_CORTE_ANIMAL_CATEGORIA"] = outra });
        var alterado = (await DataAsync(await client.GetAsync("api/LoteCorte"))).EnumerateArray().Single(l => l.GetProperty("RowId").GetGuid() == lote);
        Assert.Equal(("Lote renomeado", outra), (alterado.GetProperty("NM_LOTE").GetString(), alterado.GetProperty("COD_CORTE_ANIMAL_CATEGORIA").GetGuid()));

        // Weighing: an unknown id is saved as a new weighing of the lot, then read back on its date.
        var pesagem = Guid.NewGuid();
        Assert.Equal(HttpStatusCode.OK, (await client.PutAsJsonAsync($"api/PesagemCorte/{pesagem}", new Dictionary<string, object?>
        {
            ["RowId"] = pesagem, ["COD_CORTE_LOTE"] = lote, ["COD_CORTE_ANIMAL_CATEGORIA"] = categoria,
            ["DAT_PESAGEM"] = "2026-12-01", ["NU_PESO_ATUAL"] = 330,
        })).StatusCode);
        Assert.Contains("\"NU_PESO_ATUAL\":330", await client.GetStringAsync("api/PesagemCorte/PorDatPesagem/2026-12-01"));
        // A second weighing of the lot on that date (no day between them, so no daily gain) is listed too.
        var segunda = Guid.NewGuid();
        await DataAsync(await client.PutAsJsonAsync($"api/PesagemCorte/{segunda}", new Dictionary<string, object?>
        {
            ["RowId"] = segunda, ["COD_CORTE_LOTE"] = lote, ["COD_CORTE_ANIMAL_CATEGORIA"] = categoria, ["DAT_PESAGEM"] = "2026-12-01", ["NU_PESO_ATUAL"] = 332,
        }));
        Assert.Contains("\"NU_PESO_ATUAL\":332", await client.GetStringAsync("api/PesagemCorte/PorDatPesagem/2026-12-01"));

        // A lot, a movement of the lot's counts and a handling with no note are created and listed.
        await CriarAsync(client, "api/LoteCorte", "api/LoteCorte", new() { ["NM_LOTE"] = "Lote novo", ["COD_CORTE_ANIMAL_CATEGORIA"] = categoria, ["NU_ANIMAIS"] = 12 });
        await CriarAsync(client, "api/AnimalMovimentacaoCorte", "api/AnimalMovimentacaoCorte", new()
        {
            ["COD_CORTE_LOTE"] = lote, ["COD_CORTE_ANIMAL_CATEGORIA"] = categoria, ["DAT_REFERENCIA"] = "2026-12-01", ["NU_QTD_INICIAL"] = 40,
        });
        var manejo = Guid.NewGuid();
        factory.Seed(new CorteTipoManejo { RowId = manejo, NmTpManejo = "Vacinação", Ativo = true });
        await CriarAsync(client, "api/ManejoCorte", "api/ManejoCorte", new()
        {
            ["COD_CORTE_TIPO_MANEJO"] = manejo, ["COD_CORTE_LOTE"] = lote, ["DAT_MANEJO"] = "2026-11-05", ["NU_QTD_REALIZADA"] = 38,
        });

        // The sale of a service animal stores the movement with its reason.
        factory.Seed(new Especie { RowId = Bovino, DscEspecie = "Bovino", Ativo = true },
            new CorteTipoMovimentacao { RowId = CorteTipoMovimentacao.VENDA, NmCorteTipoMovimentacao = "Venda", Ativo = true });
        await DataAsync(await client.PostAsJsonAsync("api/AnimalServicoCorte", new { COD_ESPECIE = Bovino, NM_ANIMAL = "Rufião", FLG_SEXO = "M", DAT_ENTRADA = "2026-02-10" }));
        var touro = (await DataAsync(await client.GetAsync("api/AnimalServicoCorte"))).EnumerateArray().Single().GetProperty("RowId").GetGuid();
        await DataAsync(await client.PostAsJsonAsync("api/MotivoMovimentacaoCorte", new { DSC_MOTIVO = "Frigorífico", COD_CORTE_TIPO_MOVIMENTACAO = CorteTipoMovimentacao.VENDA }));
        var motivo = (await DataAsync(await client.GetAsync("api/MotivoMovimentacaoCorte"))).EnumerateArray().Single().GetProperty("RowId").GetGuid();
        await DataAsync(await client.PostAsJsonAsync("api/MovimentacaoAnimalCorte", new
        {
            DAT_MOVIMENTACAO = "2026-12-05", COD_CORTE_TIPO_MOVIMENTACAO = CorteTipoMovimentacao.VENDA, ANIMAIS = new[] { touro }, CORTE_MOTIVO_MOVIMENTACAO = new[] { motivo },
        }));
        using (var db = factory.Db())
        {
            var venda = db.Set<CorteMovAnimalServico>().Single(m => m.CodCorteAnimalServico == touro);
            Assert.Equal(motivo, db.Set<CorteMovAnimalServicoMotivo>().Single(m => m.CodCorteMovAnimalServico == venda.RowId).CodCorteMotivoMovimentacao);
        }

        // A breeding season is edited only under its own id; a farm of another activity gets no beef lots.
        await RecusadoAsync(client.PutAsJsonAsync($"api/EstacaoMontaCorte/{Guid.NewGuid()}", new { RowId = Guid.NewGuid(), NM_ESTACAO_MONTA = "X" }));
        await RecusadoAsync((await factory.ClientAsync()).GetAsync("api/AnimalCategoriaCorte"));

        await ExcluirAsync(client, "api/LoteCorte", lote);
        await ExcluirAsync(client, "api/AnimalCategoriaCorte", categoria);
    }

    // The value chart asked in arrobas (15 kg) gives a price stored per kg times 15, and one stored per arroba asked in kg divided by 15.
    [Fact]
    public async Task BeefValueChartConvertsUnits()
    {
        var client = await factory.ClientAsync();
        var (categoria, visita, propriedade) = (Guid.NewGuid(), Guid.NewGuid(), Guid.NewGuid());
        factory.Seed(new CorteAnimalCategoria { RowId = categoria, NmCategoria = "Bois", FlgSexo = "M", Ativo = true }, new SolvoRa.Domain.Entities.Propriedade.Propriedade { RowId = propriedade, Ativo = true },
            new SolvoRa.Domain.Entities.Common.Visita { RowId = visita, CodPropriedade = propriedade, DatReferencia = new DateTime(2026, 5, 1), NumMesReferencia = 5, NumAnoReferencia = 2026, Ativo = true },
            new CorteValoresAnimais { RowId = Guid.NewGuid(), CodCorteAnimalCategoria = categoria, CodVisita = visita, VlrUnitario = 20, Unidade = "KG", Ativo = true },
            new CorteValoresAnimais { RowId = Guid.NewGuid(), CodCorteAnimalCategoria = categoria, CodVisita = visita, VlrUnitario = 330, Unidade = "@", Ativo = true });
        async Task<decimal[]> Valores(string unidade) => (await DataAsync(await client.GetAsync($"api/ValorAnimaisCorte/VlrBovinoCorteGraf/{unidade}/2026-01-01/2026-12-31?categorias={categoria}")))
            .EnumerateArray().Select(v => v.GetProperty("VALOR").GetDecimal()).Order().ToArray();
        Assert.Equal([300m, 330m], await Valores("%40"));
        Assert.Equal([20m, 22m], await Valores("KG"));
    }

    [Fact]
    public async Task SheepAndGoatMeat()
    {
        var client = await factory.ClientAsync(new("C2EF4CFE-33E3-4524-9192-29B31B1F4C54"));
        var categoria = Guid.NewGuid();
        factory.Seed(new OvCorteAnimalCategoria { RowId = categoria, NmCategoria = $"Matrizes {categoria}", FlgSexo = "F", Ativo = true });
        Assert.Contains(categoria.ToString(), await client.GetStringAsync("api/AnimalCategoriaOvinoCorte"), StringComparison.OrdinalIgnoreCase);
        await DataAsync(await client.PostAsync("api/AnimalCategoriaOvinoCorte/VerificaLotes", null));
        var lote = LoteDe(await DataAsync(await client.GetAsync("api/LoteOvinoCorte/GetAll")), categoria);
        await AlterarAsync(client, "api/LoteOvinoCorte", lote, new() { ["NM_LOTE"] = "Matrizes", ["COD_CORTE_ANIMAL_CATEGORIA"] = categoria });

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
        factory.Seed(new OvCorteCobertura { RowId = cobertura, CodCorteLote = lote, CodCorteEstacaoMonta = estacao, NuQtdVacasCobertas = 8, Ativo = true });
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
        var client = await factory.ClientAsync();
        factory.Seed(new OvLeiteTipoUso { RowId = OvProducao, DscNome = "Produção", Ativo = true },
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
