/*
 * Integration tests write sheep and goat meat (OvinoCorte) and milk (OvLeite) records through
 * their routes and read them back. Each test gets a client from factory.ClientAsync and seeds the
 * fixed lookup rows it refers to with factory.Seed. It creates records with CriarAsync, which
 * POSTs under a fresh RowId and confirms that a listing contains the new id. DataAsync asserts a
 * 200 answer and unwraps "data", and results are compared with the codes and values sent. A few
 * checks query the database directly through factory.Db().
 */
using System.Net;
using System.Net.Http.Json;
using System.Text.Json;
using SolvoRa.Domain.Entities;
using SolvoRa.Domain.Entities.ProdutivoBovinoLeite;
using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaCorte;
using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;

namespace SolvoRa.Api.Tests;

/// <summary>
/// Sheep/goat meat and milk records written through their routes and read back with the codes and
/// values given (the jobs' own tests stand in LivestockTests).
/// </summary>
public class SheepGoatTests(ApiFactory factory) : IClassFixture<ApiFactory>
{
    /// <summary>
    /// A fixed species RowId, seeded as the "Ovino" species and sent as COD_ESPECIE of the service
    /// animals.
    /// </summary>
    private static readonly Guid Bovino = new("5E36CE59-A0C2-46BC-9473-D85A43C95659");

    [Fact]
    public async Task MeatCategoryHandlingMovementAndExits()
    {
        // The meat tests all ask the factory for a client with this same id; the milk tests use
        // its default.
        var client = await factory.ClientAsync(new("C2EF4CFE-33E3-4524-9192-29B31B1F4C54"));
        var tipoManejo = Guid.NewGuid();
        // Seeds the handling type and the species that later records point at, before any of those
        // records is posted.
        factory.Seed(new OvCorteTipoManejo { RowId = tipoManejo, NmTpManejo = "Casqueamento", Ativo = true }, new Especie { RowId = Bovino, DscEspecie = "Ovino", Ativo = true });
        var categoria = await CriarAsync(client, "api/AnimalCategoriaOvinoCorte", "api/AnimalCategoriaOvinoCorte", new() { ["NM_CATEGORIA"] = "Borregas", ["FLG_SEXO"] = "F" });
        // The lookup below expects this call to leave a lot named after the new category.
        await DataAsync(await client.PostAsync("api/AnimalCategoriaOvinoCorte/VerificaLotes", null));
        // Single fails on zero or several lots named "Borregas"; this lot's RowId feeds the
        // handling and the movement below.
        var lote = (await DataAsync(await client.GetAsync("api/LoteOvinoCorte/GetAll"))).EnumerateArray()
            .Single(l => l.GetProperty("NM_LOTE").GetString() == "Borregas").GetProperty("RowId").GetGuid();
        await CriarAsync(client, "api/ManejoOvinoCorte", "api/ManejoOvinoCorte", new()
        {
            ["COD_CORTE_LOTE"] = lote, ["COD_CORTE_TIPO_MANEJO"] = tipoManejo, ["DAT_MANEJO"] = "2026-11-20", ["NU_QTD_REALIZADA"] = 7,
        });
        await CriarAsync(client, "api/AnimalMovimentacaoOvinoCorte", "api/AnimalMovimentacaoOvinoCorte", new()
        {
            ["COD_CORTE_LOTE"] = lote, ["COD_CORTE_ANIMAL_CATEGORIA"] = categoria, ["DAT_REFERENCIA"] = "2026-12-01", ["NU_QTD_INICIAL"] = 50,
        });
        // The raw JSON is searched for the count, so the check relies on the property being
        // serialized as a bare number.
        Assert.Contains("\"NU_QTD_INICIAL\":50", await client.GetStringAsync("api/AnimalMovimentacaoOvinoCorte"));

        // Two service animals of one species leave the flock together.
        var servico = new List<object>();
        // Each animal is created first, then wrapped with just its RowId and FLG_ANIMAL_VENDIDO
        // set, the shape the move route takes.
        foreach (var nome in new[] { "Carneiro", "Rufião" })
            servico.Add(new { RowId = await CriarAsync(client, "api/AnimalServicoOvinoCorte", "api/AnimalServicoOvinoCorte", new()
            {
                ["COD_ESPECIE"] = Bovino, ["NM_ANIMAL"] = nome, ["FLG_SEXO"] = "M", ["DAT_ENTRADA"] = "2026-03-01",
            }), FLG_ANIMAL_VENDIDO = true });
        // The exit date travels in the route path and the two animals travel in the body.
        await DataAsync(await client.PostAsJsonAsync("api/AnimalServicoOvinoCorte/MovimentarAnimal/2026-12-06", servico));
        // Exactly two rows are expected under filtroAnimais=V after the move.
        Assert.Equal(2, (await DataAsync(await client.GetAsync("api/AnimalServicoOvinoCorte?filtroAnimais=V"))).GetArrayLength());
    }

    [Fact]
    public async Task MeatLotCreatedAndEditedWithItsFields()
    {
        var client = await factory.ClientAsync(new("C2EF4CFE-33E3-4524-9192-29B31B1F4C54"));
        // Two male categories let the edit move the lot from the first to the second.
        var categoria = await CriarAsync(client, "api/AnimalCategoriaOvinoCorte", "api/AnimalCategoriaOvinoCorte", new() { ["NM_CATEGORIA"] = "Capões", ["FLG_SEXO"] = "M" });
        var outra = await CriarAsync(client, "api/AnimalCategoriaOvinoCorte", "api/AnimalCategoriaOvinoCorte", new() { ["NM_CATEGORIA"] = "Borregos", ["FLG_SEXO"] = "M" });
        // The lot is POSTed to the GetAll route, which also serves as the listing CriarAsync
        // checks.
        var lote = await CriarAsync(client, "api/LoteOvinoCorte/GetAll", "api/LoteOvinoCorte/GetAll", new()
        {
            ["NM_LOTE"] = "Capões 1", ["COD_CORTE_ANIMAL_CATEGORIA"] = categoria, ["NU_ANIMAIS"] = 12,
        });
        // The PUT changes name, category and count at once: "Capões 1", 12 animals, first category
        // become "Capões 2", 15 animals, second category.
        await DataAsync(await client.PutAsJsonAsync($"api/LoteOvinoCorte/{lote}", new Dictionary<string, object?>
        {
            ["RowId"] = lote, ["NM_LOTE"] = "Capões 2", ["COD_CORTE_ANIMAL_CATEGORIA"] = outra, ["NU_ANIMAIS"] = 15,
        }));
        var lido = (await DataAsync(await client.GetAsync("api/LoteOvinoCorte/GetAll"))).EnumerateArray().Single(l => l.GetProperty("RowId").GetGuid() == lote);
        // All three fields are compared in one tuple against the edited values.
        Assert.Equal(("Capões 2", 15, outra), (lido.GetProperty("NM_LOTE").GetString(), lido.GetProperty("NU_ANIMAIS").GetInt32(), lido.GetProperty("COD_CORTE_ANIMAL_CATEGORIA").GetGuid()));
    }

    [Fact]
    public async Task MeatCategoryValueSavedTwiceUnderItsListedIdIsOneRow()
    {
        var client = await factory.ClientAsync(new("C2EF4CFE-33E3-4524-9192-29B31B1F4C54"));
        var categoria = await CriarAsync(client, "api/AnimalCategoriaOvinoCorte", "api/AnimalCategoriaOvinoCorte", new() { ["NM_CATEGORIA"] = "Carneiros", ["FLG_SEXO"] = "M" });
        // A local helper that keeps only the value rows of this test's category.
        async Task<List<JsonElement>> ValoresAsync() => (await DataAsync(await client.GetAsync("api/ValorAnimaisOvinoCorte"))).EnumerateArray()
            .Where(v => v.GetProperty("COD_CATEGORIA_ANIMAL").GetGuid() == categoria).ToList();
        // No value row is posted, yet exactly one must already exist for the new category; its
        // RowId and property are reused by both PUTs.
        var linha = (await ValoresAsync()).Single();
        var (id, propriedade) = (linha.GetProperty("RowId").GetGuid(), linha.GetProperty("COD_PROPRIEDADE").GetGuid());
        // Saving 800 and then 850 under the same listed RowId must update that row rather than add
        // a second one.
        foreach (var valor in new[] { 800, 850 })
            await DataAsync(await client.PutAsJsonAsync($"api/ValorAnimaisOvinoCorte/{id}", new
            {
                RowId = id, COD_CATEGORIA_ANIMAL = categoria, VLR_UNITARIO = valor, NU_VIDA_UTIL = 6, PESO_MEDIO_CATEGORIA = 50, VLR_MEDIO_CATEGORIA = valor, COD_PROPRIEDADE = propriedade,
            }));
        // One row remains, and it holds the later value, 850.
        Assert.Equal(850, (await ValoresAsync()).Single().GetProperty("VLR_UNITARIO").GetDecimal());
    }

    // The value list open on two screens, each saving the category under its own listed id (two rows): the herd value takes the latest, not their sum.
    [Fact]
    public async Task MeatHerdValueTakesTheLatestValueOfACategory()
    {
        var client = await factory.ClientAsync(new("C2EF4CFE-33E3-4524-9192-29B31B1F4C54"));
        var categoria = await CriarAsync(client, "api/AnimalCategoriaOvinoCorte", "api/AnimalCategoriaOvinoCorte", new() { ["NM_CATEGORIA"] = "Reprodutores", ["FLG_SEXO"] = "M" });
        // A lot of 10 animals in the category gives the herd report a count to multiply by.
        await CriarAsync(client, "api/LoteOvinoCorte/GetAll", "api/LoteOvinoCorte/GetAll", new() { ["NM_LOTE"] = "Reprodutores", ["COD_CORTE_ANIMAL_CATEGORIA"] = categoria, ["NU_ANIMAIS"] = 10 });
        async Task<JsonElement> ListadoAsync() => (await DataAsync(await client.GetAsync("api/ValorAnimaisOvinoCorte"))).EnumerateArray()
            .Single(v => v.GetProperty("COD_CATEGORIA_ANIMAL").GetGuid() == categoria);
        // Both reads of the listing happen before either save, playing the two screens; each keeps
        // the RowId it saw.
        var telas = new[] { await ListadoAsync(), await ListadoAsync() };
        // Zip pairs the first read with 800 and the second with 850, so 850 is saved last.
        foreach (var (linha, valor) in telas.Zip(new[] { 800, 850 }))
            await DataAsync(await client.PutAsJsonAsync($"api/ValorAnimaisOvinoCorte/{linha.GetProperty("RowId").GetGuid()}", new
            {
                RowId = linha.GetProperty("RowId").GetGuid(), COD_CATEGORIA_ANIMAL = categoria, VLR_UNITARIO = valor, NU_VIDA_UTIL = 6, COD_PROPRIEDADE = linha.GetProperty("COD_PROPRIEDADE").GetGuid(),
            }));
        // The report body is a bare array, read without a status check or "data" wrapper; Single
        // requires exactly one herd row.
        var rebanho = JsonDocument.Parse(await (await client.PostAsync("api/RelatorioIR/valorRebanhoProducao", null)).Content.ReadAsStringAsync()).RootElement.EnumerateArray().Single();
        // The latest value wins, not the sum: unit 850 and total 850 × 10 animals = 8500, where a
        // sum would give 1650 and 16500.
        Assert.Equal((850m, 8500m), (rebanho.GetProperty("VALOR_UNITARIO").GetDecimal(), rebanho.GetProperty("VALOR_TOTAL").GetDecimal()));
    }

    [Fact]
    public async Task MeatTransferEditKeepsTheNewDestination()
    {
        var client = await factory.ClientAsync(new("C2EF4CFE-33E3-4524-9192-29B31B1F4C54"));
        var categorias = new List<Guid>();
        // Three female categories; after VerificaLotes each of them is expected to have its own
        // lot.
        foreach (var nome in new[] { "Matrizes", "Marrãs", "Descarte" })
            categorias.Add(await CriarAsync(client, "api/AnimalCategoriaOvinoCorte", "api/AnimalCategoriaOvinoCorte", new() { ["NM_CATEGORIA"] = nome, ["FLG_SEXO"] = "F" }));
        await DataAsync(await client.PostAsync("api/AnimalCategoriaOvinoCorte/VerificaLotes", null));
        // Maps category id to lot id; ToDictionary throws if two lots share a category.
        var lotes = (await DataAsync(await client.GetAsync("api/LoteOvinoCorte/GetAll"))).EnumerateArray()
            .ToDictionary(l => l.GetProperty("COD_CORTE_ANIMAL_CATEGORIA").GetGuid(), l => l.GetProperty("RowId").GetGuid());
        var id = Guid.NewGuid();
        // The transfer is seeded directly, moving 5 animals from the Matrizes lot to the Marrãs
        // lot.
        factory.Seed(new OvCorteTransferencia
        {
            RowId = id, CodLoteOrigem = lotes[categorias[0]], CodCatLoteOrigem = categorias[0], CodLoteDestino = lotes[categorias[1]], CodCatLoteDestino = categorias[1],
            NuQtdTransferida = 5, DatTransferencia = new DateTime(2026, 12, 10), Ativo = true,
        });

        // The recalculation after the commit is SQL Server-only, so the PUT's answer is not read.
        await client.PutAsJsonAsync($"api/OvCorteTransferencia/{id}", new
        {
            RowId = id, COD_LOTE_ORIGEM = lotes[categorias[0]], COD_CAT_LOTE_ORIGEM = categorias[0], COD_LOTE_DESTINO = lotes[categorias[2]],
            COD_CAT_LOTE_DESTINO = categorias[2], NU_QTD_TRANSFERIDA = 7, DAT_TRANSFERENCIA = "2026-12-10",
        });
        // The stored transfer must now show 7 animals going to the Descarte lot and category, not
        // the seeded Marrãs destination.
        var lida = (await DataAsync(await client.GetAsync("api/OvCorteTransferencia"))).EnumerateArray().Single(t => t.GetProperty("RowId").GetGuid() == id);
        Assert.Equal((7, lotes[categorias[2]], categorias[2]),
            (lida.GetProperty("NU_QTD_TRANSFERIDA").GetInt32(), lida.GetProperty("COD_LOTE_DESTINO").GetGuid(), lida.GetProperty("COD_CAT_LOTE_DESTINO").GetGuid()));
    }

    [Fact]
    public async Task MilkLookupsCreatedThroughTheirRoutes()
    {
        var client = await factory.ClientAsync();
        // The species id feeds the breed below, so the species must be created first.
        var especie = await CriarAsync(client, "api/OvLeiteEspecie", "api/OvLeiteEspecie", new() { ["DSC_ESPECIE"] = "Caprino" });
        await CriarAsync(client, "api/OvLeiteRaca", "api/OvLeiteRaca", new() { ["DSC_RACA"] = "Saanen", ["COD_OV_LEITE_ESPECIE"] = especie });
        var categoria = await CriarAsync(client, "api/OvLeiteCategoriaAnimal", "api/OvLeiteCategoriaAnimal", new() { ["DSC_NOME"] = "Cabrita", ["FLG_SEXO"] = "F" });
        Assert.Contains("Caprino", await client.GetStringAsync("api/OvLeiteEspecie"));
        // Contains is case-sensitive here, so the JSON must write the id in the same lowercase
        // form that Guid.ToString gives.
        Assert.Contains($"\"COD_OV_LEITE_ESPECIE\":\"{especie}\"", await client.GetStringAsync("api/OvLeiteRaca"));
        Assert.Contains("Cabrita", await client.GetStringAsync("api/OvLeiteCategoriaAnimal"));

        // The sale movement type is seeded under its fixed id before a reason that refers to it is
        // posted.
        factory.Seed(new OvLeiteTipoMovimentacao { RowId = OvLeiteTipoMovimentacao.VENDA, NmTipoMovimentacao = "Venda", Ativo = true });
        await CriarAsync(client, "api/OvLeiteMotivoMovimentacao", "api/OvLeiteMotivoMovimentacao", new()
        {
            ["DSC_MOTIVO"] = "Baixa produção", ["COD_OV_LEITE_TIPO_MOVIMENTACAO"] = OvLeiteTipoMovimentacao.VENDA,
        });
        // A unit value of 1500 with a useful life of 7 for the category created above.
        await CriarAsync(client, "api/OvLeiteValorAnimais", "api/OvLeiteValorAnimais", new()
        {
            ["COD_OV_LEITE_CATEGORIA_ANIMAL"] = categoria, ["VLR_UNITARIO"] = 1500, ["NU_VIDA_UTIL"] = 7,
        });
        // Checked in raw JSON, so the value must serialize as the bare number 1500.
        Assert.Contains("\"VLR_UNITARIO\":1500", await client.GetStringAsync("api/OvLeiteValorAnimais"));
    }

    [Fact]
    public async Task MilkAnimalsMovedCoveredAnalysedAndSold()
    {
        var client = await factory.ClientAsync();
        // Lookup rows are seeded under the fixed ids the entity types expose, which the animal,
        // covering and sale bodies refer to.
        factory.Seed(new OvLeiteTipoUso { RowId = OvLeiteTipoUso.PRODUCAO, DscNome = "Produção", Ativo = true },
            new OvLeiteCategoriaAnimal { RowId = OvLeiteCategoriaAnimal.F_MAT_LACTANTE, DscNome = "Lactante", FlgSexo = "F", Ativo = true },
            new OvLeiteCategoriaAnimal { RowId = OvLeiteCategoriaAnimal.F_MAT_SECA, DscNome = "Seca", FlgSexo = "F", Ativo = true },
            new OvLeiteCategoriaAnimal { RowId = OvLeiteCategoriaAnimal.M_REPRODUTOR, DscNome = "Reprodutor", FlgSexo = "M", Ativo = true },
            new OvLeiteSituacaoCobertura { RowId = OvLeiteSituacaoCobertura.NAO_DIAGNOSTICADO, DscNome = "Não diagnosticado", Ativo = true },
            new OvLeiteTipoMovimentacao { RowId = OvLeiteTipoMovimentacao.VENDA, NmTipoMovimentacao = "Venda", Ativo = true });
        // Two lots, A and B; every animal starts in A.
        var (loteA, loteB) = (await CriarAsync(client, "api/OvLeiteLoteProducao", "api/OvLeiteLoteProducao", new() { ["NM_LOTE_PRODUCAO"] = "A" }),
            await CriarAsync(client, "api/OvLeiteLoteProducao", "api/OvLeiteLoteProducao", new() { ["NM_LOTE_PRODUCAO"] = "B" }));
        var animais = new List<Guid>();
        // Two lactating females and one breeding male are created in lot A; their new ids are
        // checked against the getAll listing.
        foreach (var (nome, sexo, categoria) in new[] { ("Cabrita", "F", OvLeiteCategoriaAnimal.F_MAT_LACTANTE), ("Malhada", "F", OvLeiteCategoriaAnimal.F_MAT_LACTANTE), ("Bode", "M", OvLeiteCategoriaAnimal.M_REPRODUTOR) })
            animais.Add(await CriarAsync(client, "api/OvLeiteAnimal", "api/OvLeiteAnimal/getAll", new()
            {
                ["NM_ANIMAL"] = nome, ["FLG_SEXO"] = sexo, ["COD_OV_LEITE_CATEGORIA_ANIMAL"] = categoria,
                ["COD_OV_LEITE_TIPO_USO"] = OvLeiteTipoUso.PRODUCAO, ["COD_OV_LEITE_LOTE_PRODUCAO"] = loteA,
            }));

        // Both goats move into lot B; then one is dried off by its edit and kept in lot A.
        await DataAsync(await client.PostAsJsonAsync("api/OvLeiteMoverAnimais", new { RowId = loteB, ANIMAIS = animais.Take(2) }));
        // The first goat's lot must now be B.
        Assert.Equal(loteB, (await DataAsync(await client.GetAsync($"api/OvLeiteAnimal/{animais[0]}"))).GetProperty("COD_OV_LEITE_LOTE_PRODUCAO").GetGuid());
        // The edit sends the whole record, changing the second goat's category to dry and its lot
        // back to A.
        await DataAsync(await client.PutAsJsonAsync($"api/OvLeiteAnimal/{animais[1]}", new Dictionary<string, object?>
        {
            ["RowId"] = animais[1], ["NM_ANIMAL"] = "Malhada", ["FLG_SEXO"] = "F", ["COD_OV_LEITE_CATEGORIA_ANIMAL"] = OvLeiteCategoriaAnimal.F_MAT_SECA,
            ["COD_OV_LEITE_TIPO_USO"] = OvLeiteTipoUso.PRODUCAO, ["COD_OV_LEITE_LOTE_PRODUCAO"] = loteA,
        }));
        // Both edits must stick: the dry category and lot A.
        var malhada = await DataAsync(await client.GetAsync($"api/OvLeiteAnimal/{animais[1]}"));
        Assert.Equal((OvLeiteCategoriaAnimal.F_MAT_SECA, loteA),
            (malhada.GetProperty("COD_OV_LEITE_CATEGORIA_ANIMAL").GetGuid(), malhada.GetProperty("COD_OV_LEITE_LOTE_PRODUCAO").GetGuid()));

        // Two coverings read back with female and male; the deleted one is no longer listed.
        foreach (var femea in animais.Take(2))
            await DataAsync(await client.PostAsJsonAsync("api/OvLeiteCobertura", new
            {
                COBERTURA = new { COD_FEMEA = femea, COD_MACHO = animais[2], COD_OV_LEITE_SITUACAO_COBERTURA = OvLeiteSituacaoCobertura.NAO_DIAGNOSTICADO, DAT_COBERTURA = "2026-07-01" },
            }));
        // Only coverings in the not-diagnosed situation are listed, the situation both new
        // coverings carry.
        var rota = $"api/OvLeiteCobertura?situacaoCobertura={OvLeiteSituacaoCobertura.NAO_DIAGNOSTICADO}";
        var coberturas = (await DataAsync(await client.GetAsync(rota))).EnumerateArray().ToList();
        // Ordering both sides makes the female check ignore the listing order.
        Assert.Equal(animais.Take(2).Order(), coberturas.Select(c => c.GetProperty("COD_FEMEA").GetGuid()).Order());
        Assert.All(coberturas, c => Assert.Equal(animais[2], c.GetProperty("COD_MACHO").GetGuid()));
        // The delete must itself answer 200; its body is not read.
        Assert.Equal(HttpStatusCode.OK, (await client.DeleteAsync($"api/OvLeiteCobertura/{coberturas[0].GetProperty("RowId").GetGuid()}")).StatusCode);
        // One covering remains after the first listed one is deleted.
        Assert.Single((await DataAsync(await client.GetAsync(rota))).EnumerateArray());

        // Semen reads back with its bull; a tank analysis with its values.
        await DataAsync(await client.PostAsJsonAsync("api/OvLeiteSemen", new { RowId = Guid.NewGuid(), FLG_SEXADO = true, ANIMAL = new { NM_ANIMAL = "Bode Saanen" } }));
        // The first semen entry's ANIMAL object is read as raw JSON text and searched for the name
        // posted inside it.
        Assert.Contains("Bode Saanen", (await DataAsync(await client.GetAsync("api/OvLeiteSemen")))[0].GetProperty("ANIMAL").ToString());
        await DataAsync(await client.PostAsJsonAsync("api/OvLeiteAnaliseLeite", new { RowId = Guid.NewGuid(), DAT_AMOSTRA = "2026-11-10", VLR_CCS = 300 }));
        // The analysis, posted with no animal, must show in the Tanque listing with VLR_CCS 300.
        Assert.Contains("\"VLR_CCS\":300", await client.GetStringAsync("api/OvLeiteAnaliseLeite/Tanque"));

        // A sale of the two goats stores one movement each.
        await DataAsync(await client.PostAsJsonAsync("api/OvLeiteMovimentacaoAnimal", new
        {
            DAT_MOVIMENTACAO = "2026-12-05", COD_OV_LEITE_TIPO_MOVIMENTACAO = OvLeiteTipoMovimentacao.VENDA, ANIMAIS = animais.Take(2),
        }));
        // The count goes straight to the database: one movement per goat sold, two in all.
        using var db = factory.Db();
        Assert.Equal(2, db.Set<OvLeiteMovimentacaoAnimal>().Count(m => animais.Contains(m.CodOvLeiteAnimal)));
    }

    [Fact]
    public async Task MilkAnimalSoldAloneWithoutAListIsMovedAndMarkedSold()
    {
        var client = await factory.ClientAsync();
        factory.Seed(new OvLeiteTipoUso { RowId = OvLeiteTipoUso.PRODUCAO, DscNome = "Produção", Ativo = true },
            new OvLeiteCategoriaAnimal { RowId = OvLeiteCategoriaAnimal.M_REPRODUTOR, DscNome = "Reprodutor", FlgSexo = "M", Ativo = true },
            new OvLeiteTipoMovimentacao { RowId = OvLeiteTipoMovimentacao.VENDA, NmTipoMovimentacao = "Venda", Ativo = true });
        // A single breeding male, created with no lot.
        var bode = await CriarAsync(client, "api/OvLeiteAnimal", "api/OvLeiteAnimal/getAll", new()
        {
            ["NM_ANIMAL"] = "Bode", ["FLG_SEXO"] = "M", ["COD_OV_LEITE_CATEGORIA_ANIMAL"] = OvLeiteCategoriaAnimal.M_REPRODUTOR, ["COD_OV_LEITE_TIPO_USO"] = OvLeiteTipoUso.PRODUCAO,
        });

        // The one animal comes in COD_OV_LEITE_ANIMAL and ANIMAIS is left out.
        await DataAsync(await client.PostAsJsonAsync("api/OvLeiteMovimentacaoAnimal", new
        {
            COD_OV_LEITE_ANIMAL = bode, DAT_MOVIMENTACAO = "2026-12-05", COD_OV_LEITE_TIPO_MOVIMENTACAO = OvLeiteTipoMovimentacao.VENDA,
        }));
        using var db = factory.Db();
        // Exactly one movement row must exist for the animal, built from COD_OV_LEITE_ANIMAL
        // alone.
        Assert.Single(db.Set<OvLeiteMovimentacaoAnimal>().Where(m => m.CodOvLeiteAnimal == bode));
        // The animal itself must be flagged as sold; Find returns null for a missing row, and the
        // ! then leads to a NullReferenceException.
        Assert.True(db.Find<OvLeiteAnimal>(bode)!.FlgAnimalVendido);
    }

    [Fact]
    public async Task MilkAnimalsListedByCategoryAndSex()
    {
        // The covering situation gets a fresh id but the fixed code 424.
        var (client, situacao) = (await factory.ClientAsync(), Guid.NewGuid());
        factory.Seed(new OvLeiteTipoUso { RowId = OvLeiteTipoUso.PRODUCAO, DscNome = "Produção", Ativo = true },
            new OvLeiteCategoriaAnimal { RowId = OvLeiteCategoriaAnimal.F_MAT_LACTANTE, DscNome = "Lactante", FlgSexo = "F", Ativo = true },
            new OvLeiteCategoriaAnimal { RowId = OvLeiteCategoriaAnimal.F_MAT_SECA, DscNome = "Seca", FlgSexo = "F", Ativo = true },
            new OvLeiteSituacaoCobertura { RowId = situacao, CodOvLeiteSituacaoCobertura = 424, DscNome = "Vazia", Ativo = true });
        var animais = new List<Guid>();
        foreach (var (nome, categoria) in new[] { ("Cabrita", OvLeiteCategoriaAnimal.F_MAT_LACTANTE), ("Rosa", OvLeiteCategoriaAnimal.F_MAT_SECA) })
        {
            // One dictionary per goat serves both the create and the update, so the update carries
            // the RowId that CriarAsync wrote into it.
            var corpo = new Dictionary<string, object?>
            {
                ["NM_ANIMAL"] = nome, ["FLG_SEXO"] = "F", ["COD_OV_LEITE_CATEGORIA_ANIMAL"] = categoria, ["COD_OV_LEITE_TIPO_USO"] = OvLeiteTipoUso.PRODUCAO,
            };
            animais.Add(await CriarAsync(client, "api/OvLeiteAnimal", "api/OvLeiteAnimal/getAll", corpo));
            // The covering situation is set by a PUT after creation, not in the create body.
            corpo["COD_OV_LEITE_SITUACAO_COBERTURA"] = situacao;
            // animais[^1] is the goat just created.
            await DataAsync(await client.PutAsJsonAsync($"api/OvLeiteAnimal/{animais[^1]}", corpo));
        }

        // Both in the covering situation the route keeps (code 424); the lactating goat only is
        // asked for, and the dry one's name holds the default filter's "R".
        var lactantes = await DataAsync(await client.GetAsync($"api/OvLeiteAnimal/getEnableByCategoria?categoria={OvLeiteCategoriaAnimal.F_MAT_LACTANTE}&sexo=F&tipoUso={OvLeiteTipoUso.PRODUCAO}"));
        // Only the lactating goat is expected, compared as a one-element sequence.
        Assert.Equal([animais[0]], lactantes.EnumerateArray().Select(a => a.GetProperty("RowId").GetGuid()));
    }

    /// <summary>POSTs the body under a new RowId, checks the list holds it, returns the id.</summary>
    private static async Task<Guid> CriarAsync(HttpClient client, string rota, string lista, Dictionary<string, object?> corpo)
    {
        // The caller's dictionary gets the new RowId, overwriting any earlier one, and keeps it
        // after the call.
        corpo["RowId"] = Guid.NewGuid();
        await DataAsync(await client.PostAsJsonAsync(rota, corpo));
        // The listing is searched as text, ignoring case so the id matches however the server
        // writes its letters.
        Assert.Contains(corpo["RowId"]!.ToString()!, await client.GetStringAsync(lista), StringComparison.OrdinalIgnoreCase);
        return (Guid)corpo["RowId"]!;
    }

    private static async Task<JsonElement> DataAsync(HttpResponseMessage answer)
    {
        var text = await answer.Content.ReadAsStringAsync();
        // Only a status of exactly 200 passes, not any other 2xx; the body becomes the failure
        // message.
        Assert.True(answer.StatusCode == HttpStatusCode.OK, text);
        using var json = JsonDocument.Parse(text);
        // The document is disposed on return, so data is cloned; an answer without "data" gives a
        // default JsonElement, which callers that await only the status check ignore.
        return json.RootElement.TryGetProperty("data", out var data) ? data.Clone() : default;
    }
}
