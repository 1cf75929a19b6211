/*
 * Integration tests that drive the API over HTTP with the client that ApiFactory returns from
 * LoginAsync, or ClientAsync in one test. They seed lookup rows straight into the database with
 * factory.Seed and check results either in response bodies or through factory.Db. Each response is
 * read by Data, which asserts success and returns the body's "data" member, so a refused call
 * stops the test with the raw body as its message. Property bodies come from Propriedade and plot
 * bodies from Talhao. Lookups must run before a property is posted, because the body refers to the
 * category and activity it seeds. Tests of the class share one ApiFactory instance, so they pick
 * rows out of lists by the ids or names they created themselves.
 */
using System.Net;
using System.Net.Http.Json;
using System.Text.Json;
using System.Text.Json.Nodes;
using Atividade = SolvoRa.Domain.Entities.Atividade.Atividade;
using Categoria = SolvoRa.Domain.Entities.Common.Categoria;
using Cultura = SolvoRa.Domain.Entities.Common.Cultura;
using Item = SolvoRa.Domain.Entities.Common.Item;
using Municipio = SolvoRa.Domain.Entities.Endereco.Municipio;
using MovimentacaoTalhaoItem = SolvoRa.Domain.Entities.Talhao.MovimentacaoTalhaoItem;
using PropriedadeTecnico = SolvoRa.Domain.Entities.Propriedade.PropriedadeTecnico;
using Rateio = SolvoRa.Domain.Entities.TabelasRateio.Rateio;
using RateioItem = SolvoRa.Domain.Entities.TabelasRateio.RateioItem;
using Regional = SolvoRa.Domain.Entities.Endereco.Regional;
using Safra = SolvoRa.Domain.Entities.Common.Safra;
using TalhaoCultura = SolvoRa.Domain.Entities.Talhao.TalhaoCultura;
using TipoEndereco = SolvoRa.Domain.Entities.Endereco.TipoEndereco;
using UnidadeFederacao = SolvoRa.Domain.Entities.Endereco.UnidadeFederacao;
using Visita = SolvoRa.Domain.Entities.Common.Visita;
using TipoMovimentacaoTalhao = SolvoRa.Domain.Entities.Talhao.TipoMovimentacaoTalhao;

namespace SolvoRa.Api.Tests;

/// <summary>Farm properties and their plots through PropriedadeController and TalhaoController.</summary>
public class PropertyTests(ApiFactory factory) : IClassFixture<ApiFactory>
{
    /// <summary>
    /// Default options set no naming policy, so the upper-case, underscored names of the anonymous
    /// bodies go out exactly as written. Passing these to PostAsJsonAsync and PutAsJsonAsync
    /// replaces the web defaults those helpers would otherwise apply.
    /// </summary>
    private static readonly JsonSerializerOptions Json = new();
    /// <summary>
    /// Fixed RowId given to the movement type that Lookups seeds. Every move request sends it as
    /// COD_TIPO_MOVIMENTACAO, so a move only finds its type after some Lookups call has seeded that
    /// row.
    /// </summary>
    private static readonly Guid Ativar = Guid.Parse("3CB573FC-4118-4B55-A7EC-C5B380B4D4F0");

    /// <summary>
    /// Builds a property body with empty strings for the optional text fields and exactly one
    /// producer link with the given category. The producer goes without a RowId, which the edit
    /// tests rely on: an edit that sends it this way removes the stored link.
    /// </summary>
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

    /// <summary>
    /// Plot body for POST /api/talhao: active, with no parent, an empty culture list, and a
    /// CULTURA_ATIVA that carries only a date. COD_ATIVIDADE stays null unless a caller passes one,
    /// as the two-plot move test does.
    /// </summary>
    private static object Talhao(Guid propriedade, string nome, decimal area, Guid? atividade = null) => new
    {
        COD_PROPRIEDADE = propriedade,
        COD_ATIVIDADE = atividade,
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
        // The body is read as text before the status check, so a failing status can show the
        // server's message in the assertion.
        var text = await answer.Content.ReadAsStringAsync();
        Assert.True(answer.IsSuccessStatusCode, text);
        // Clone detaches the element from the JsonDocument, so the returned value can be used on
        // its own after this method ends.
        return JsonDocument.Parse(text).RootElement.GetProperty("data").Clone();
    }

    /// <summary>The producer category, the activity and the plot movement type "Ativar": lookup rows that only a sync from the central server would bring.</summary>
    private (Guid, Guid) Lookups()
    {
        // RowIds are new on every call, and the codes are drawn at random from 1000 to 99999 (Next
        // excludes its upper bound of 100000). A second call therefore seeds a distinct category
        // and activity, which the activity-change test depends on.
        var categoria = new Categoria { RowId = Guid.NewGuid(), CodCategoria = Random.Shared.Next(1000, 100000), DscCategoria = "Proprietário", Ativo = true };
        var atividade = new Atividade { RowId = Guid.NewGuid(), CodAtividade = Random.Shared.Next(1000, 100000), NmAtividade = "Cafeicultura", Ativo = true };
        // The movement type always receives the fixed Ativar id. Only the category and activity
        // ids are handed back, in the order Propriedade expects them.
        factory.Seed(categoria, atividade, new TipoMovimentacaoTalhao { RowId = Ativar, NmTipoMovimentacao = "Ativar", Ativo = true });
        return (categoria.RowId, atividade.RowId);
    }

    /// <summary>
    /// Posts a property with a valid phone and returns the RowId from the answer's data. Data makes
    /// the test fail here if the post is refused.
    /// </summary>
    private async Task<Guid> CriarPropriedade(HttpClient client, string nome, (Guid, Guid) lookups) =>
        (await Data(await client.PostAsJsonAsync("/api/Propriedade", Propriedade(nome, "(27) 3222-1234", lookups), Json))).GetProperty("RowId").GetGuid();

    /// <summary>
    /// Lists all plots the API returns and keeps those of one property, keyed by NM_TALHAO.
    /// ToDictionary throws on a repeated or null name, so plot names within one property must be
    /// distinct and present.
    /// </summary>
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

        // Reads the property back by id to check that the create stored the name that was sent.
        var lida = await Data(await client.GetAsync($"/api/Propriedade/{id}"));
        Assert.Equal("Sítio Boa Vista", lida.GetProperty("NM_IMOVEL").GetString());

        // The PUT sends the same lookups with only the name changed, and the new name is checked
        // in the PUT's own answer rather than by a second read.
        var editada = await Data(await client.PutAsJsonAsync($"/api/Propriedade/{id}", Propriedade("Sítio Boa Esperança", "(27) 3222-1234", lookups), Json));
        Assert.Equal("Sítio Boa Esperança", editada.GetProperty("NM_IMOVEL").GetString());
    }

    [Fact]
    public async Task Property_edit_keeps_address_type_and_changes_town_area_secondary_culture_and_producers()
    {
        var client = await factory.LoginAsync();
        var lookups = Lookups();
        // Address lookups for this test: one state, two towns in it, two address types, and a
        // culture for the secondary-culture list, all with fresh ids.
        var uf = new UnidadeFederacao { RowId = Guid.NewGuid(), SiglaUf = "ES", Ativo = true };
        Municipio Municipio(string nome) => new() { RowId = Guid.NewGuid(), CodMunicipio = Random.Shared.Next(1000, 100000), NomMunicipio = nome, NumUf = uf.RowId, Ativo = true };
        var (vitoria, cariacica) = (Municipio("Vitória"), Municipio("Cariacica"));
        TipoEndereco Tipo(string nome) => new() { RowId = Guid.NewGuid(), CodTipoEndereco = Random.Shared.Next(1000, 100000), DscTipoEndereco = nome, Ativo = true };
        var (tipo, urbano) = (Tipo("Rural"), Tipo("Urbano"));
        var cafe = new Cultura { RowId = Guid.NewGuid(), NmCultura = "Café", Ativo = true };
        factory.Seed(uf, vitoria, cariacica, tipo, urbano, cafe);
        // Serializes the base property body into a JsonObject so that address fields Propriedade
        // lacks can be set. The tuple assignment fills four keys in one statement.
        JsonObject Corpo(Guid municipio)
        {
            var corpo = JsonSerializer.SerializeToNode(Propriedade("Sítio Endereço", "(27) 3222-1234", lookups))!.AsObject();
            (corpo["NUM_UF"], corpo["CD_MUNICIPIO"], corpo["COD_TIPO_ENDERECO"], corpo["DSC_COMO_CHEGAR"]) = (uf.RowId, municipio, tipo.RowId, "Após a igreja");
            return corpo;
        }

        var id = (await Data(await client.PostAsJsonAsync("/api/Propriedade", Corpo(vitoria.RowId), Json))).GetProperty("RowId").GetGuid();
        var lida = await Data(await client.GetAsync($"/api/Propriedade/{id}"));
        // The address type and the directions text must both survive the create and come back on
        // the GET.
        Assert.Equal(tipo.RowId, lida.GetProperty("COD_TIPO_ENDERECO").GetGuid());
        Assert.Equal("Após a igreja", lida.GetProperty("DSC_COMO_CHEGAR").GetString());
        // The producer link made with the property is listed by the PropriedadeUsuario endpoint,
        // so it exists before the edit below removes it.
        Assert.Contains((await Data(await client.GetAsync("/api/PropriedadeUsuario"))).EnumerateArray(), pu => pu.GetProperty("COD_PROPRIEDADE").GetGuid() == id);

        // The area the GET answered goes back with the change; the producer is sent without its RowId, so its link is removed.
        var area = lida.GetProperty("PROPRIEDADE_AREA_ATIVA").GetProperty("RowId").GetGuid();
        // The edit reuses Corpo with the other town, then sets RowId, swaps the address type for
        // the urban one, and adds the secondary culture as a one-element array.
        var mudanca = Corpo(cariacica.RowId);
        (mudanca["RowId"], mudanca["COD_CULTURA_SECUNDARIA"], mudanca["COD_TIPO_ENDERECO"]) = (id, new JsonArray(cafe.RowId), urbano.RowId);
        // The area goes back with the RowId the GET returned and a total of 25.5. The database
        // check below reads 25.5 on that same RowId, which shows the existing row was updated in
        // place.
        mudanca["PROPRIEDADE_AREA_ATIVA"] = JsonSerializer.SerializeToNode(new { RowId = area, COD_PROPRIEDADE = id, NU_AREA_TOTAL = 25.5m });
        await Data(await client.PutAsJsonAsync($"/api/Propriedade/{id}", mudanca, Json));
        var editada = await Data(await client.GetAsync($"/api/Propriedade/{id}"));
        // The town is checked by its name, NOM_MUNICIPIO, which the GET answers after the edit
        // switched the town id.
        Assert.Equal("Cariacica", editada.GetProperty("NOM_MUNICIPIO").GetString());
        Assert.Equal(urbano.RowId, editada.GetProperty("COD_TIPO_ENDERECO").GetGuid());
        Assert.Equal(cafe.RowId, editada.GetProperty("COD_CULTURA_SECUNDARIA").EnumerateArray().Single().GetGuid());
        // Checked straight in the database. Single on the producer link proves the property still
        // has exactly one link row, now with Ativo false, so the link is kept but inactive.
        using (var db = factory.Db())
        {
            Assert.Equal(25.5m, db.Set<SolvoRa.Domain.Entities.Propriedade.PropriedadeArea>().Single(a => a.RowId == area).NuAreaTotal);
            Assert.False(db.Set<SolvoRa.Domain.Entities.Propriedade.PropriedadeUsuario>().Single(pu => pu.CodPropriedade == id).Ativo);
        }
    }

    [Fact]
    public async Task Property_edit_to_another_activity_leaves_only_the_new_activity_live()
    {
        var client = await factory.LoginAsync();
        var lookups = Lookups();
        var id = await CriarPropriedade(client, "Sítio Nova Atividade", lookups);
        // A second Lookups call seeds another activity, and only its id is kept. The extra
        // category it seeds goes unused.
        var nova = Lookups().Item2;

        // The edit keeps the original category but sends the new activity id.
        await Data(await client.PutAsJsonAsync($"/api/Propriedade/{id}", Propriedade("Sítio Nova Atividade", "(27) 3222-1234", (lookups.Item1, nova)), Json));
        using var db = factory.Db();
        // Only links with no DatExclusao count as live. The one-element expected sequence means
        // the old activity's link is no longer live and the new activity is linked once.
        Assert.Equal([nova], db.Set<SolvoRa.Domain.Entities.Propriedade.PropriedadeAtividade>().Where(a => a.CodPropriedade == id && a.DatExclusao == null).Select(a => a.CodAtividade));
    }

    [Fact]
    public async Task A_property_without_an_activity_is_edited()
    {
        var client = await factory.LoginAsync();
        var corpo = JsonSerializer.SerializeToNode(Propriedade("Sítio Sem Atividade", "(27) 3222-1234", Lookups()))!.AsObject();
        // Dropping ATIVIDADE sends a property with no activity. The same JsonObject, with only a
        // new name, is then reused as the PUT body.
        corpo.Remove("ATIVIDADE");
        var id = (await Data(await client.PostAsJsonAsync("/api/Propriedade", corpo, Json))).GetProperty("RowId").GetGuid();

        corpo["NM_IMOVEL"] = "Sítio Ainda Sem Atividade";
        Assert.Equal("Sítio Ainda Sem Atividade", (await Data(await client.PutAsJsonAsync($"/api/Propriedade/{id}", corpo, Json))).GetProperty("NM_IMOVEL").GetString());
    }

    [Fact]
    public async Task A_later_property_edit_keeps_the_removal_date_of_a_producer_removed_before()
    {
        var client = await factory.LoginAsync();
        var lookups = Lookups();
        var id = await CriarPropriedade(client, "Sítio Duas Edições", lookups);
        // Reads the removal date of the property's single producer link through a context that it
        // opens and disposes on each call, so each reading sees the row as currently stored.
        DateTime? Exclusao() { using var db = factory.Db(); return db.Set<SolvoRa.Domain.Entities.Propriedade.PropriedadeUsuario>().Single(pu => pu.CodPropriedade == id).DatExclusao; }

        // The producer goes without its RowId, so the first edit removes its link; the second finds it removed.
        await Data(await client.PutAsJsonAsync($"/api/Propriedade/{id}", Propriedade("Sítio Duas Edições", "(27) 3222-1234", lookups), Json));
        // The date stamped by the first edit, kept to compare with the value after the second
        // edit.
        var removido = Exclusao();
        await Data(await client.PutAsJsonAsync($"/api/Propriedade/{id}", Propriedade("Sítio Duas Edições", "(27) 3222-1234", lookups), Json));
        // Equal values show that the second edit left the earlier removal date as it was and did
        // not stamp the removed link again.
        Assert.Equal(removido, Exclusao());
    }

    [Fact]
    public async Task User_edit_stores_the_fields_sent()
    {
        var client = await factory.LoginAsync();
        // The create answer's data is the new user's id itself, read with GetGuid, not an object
        // holding a RowId.
        var id = (await Data(await client.PostAsJsonAsync("/api/Usuario", new { DSC_NOME = "Ana Técnica", NUM_CPF = "111.222.333-96", EMAIL = "ana@teste.br", USERNAME = "ana" }))).GetGuid();

        // The update answers a bare boolean in data, which must be true.
        Assert.True((await Data(await client.PutAsJsonAsync($"/api/Usuario/{id}", new { RowId = id, DSC_NOME = "Ana Maria", NUM_CPF = "111.222.333-96", EMAIL = "ana.maria@teste.br", USERNAME = "ana" }))).GetBoolean());
        var lida = await Data(await client.GetAsync($"/api/Usuario/{id}"));
        Assert.Equal("Ana Maria", lida.GetProperty("DSC_NOME").GetString());
        // The email comes back under the key Email, not the EMAIL key the request used.
        Assert.Equal("ana.maria@teste.br", lida.GetProperty("Email").GetString());
    }

    [Fact(Skip = "GetAll runs SQL Server-only SQL (GETDATE, YEAR, MONTH); fails on the SQLite stand-in")]
    public async Task Properties_are_listed()
    {
        var client = await factory.LoginAsync();
        await CriarPropriedade(client, "Sítio Listado", Lookups());

        // Other tests' properties may also be listed, so only the presence of this one name is
        // checked.
        var lista = await Data(await client.GetAsync("/api/Propriedade"));
        Assert.Contains(lista.EnumerateArray(), p => p.GetProperty("NM_IMOVEL").GetString() == "Sítio Listado");
    }

    /// <summary>
    /// Each phone number must be refused. The body is posted without Lookups, and the answer must
    /// be a 400 whose text names the invalid property phone.
    /// </summary>
    [Theory]
    [InlineData("(10) 3222-1234")]
    [InlineData("(27) 99999-9999")]
    public async Task Property_with_invalid_phone_is_refused(string telefone)
    {
        var client = await factory.LoginAsync();

        // Data is not used here because it would fail the test on the non-success status this case
        // expects.
        var answer = await client.PostAsJsonAsync("/api/Propriedade", Propriedade("Sítio Sem Telefone", telefone), Json);

        Assert.Equal(HttpStatusCode.BadRequest, answer.StatusCode);
        Assert.Contains("Telefone Propriedade Inválido", await answer.Content.ReadAsStringAsync());
    }

    // A property with a parent plot "Gleba" of 10 ha and a plot of the given area, and the answer to
    // moving that plot under "Gleba".
    private async Task<(HttpClient client, Guid propriedade, Guid pai, Guid filho, HttpResponseMessage answer)> MoverTalhao(decimal area)
    {
        var client = await factory.LoginAsync();
        // The property name includes the area, so each call creates a differently named property.
        var propriedade = await CriarPropriedade(client, $"Sítio {area} ha", Lookups());
        // The parent "Gleba" is created first with 10 ha, then the child with the given area. Both
        // start with no parent.
        await Data(await client.PostAsJsonAsync("/api/talhao", Talhao(propriedade, "Gleba", 10), Json));
        await Data(await client.PostAsJsonAsync("/api/talhao", Talhao(propriedade, "Talhão 1", area), Json));
        var talhoes = await Talhoes(client, propriedade);
        var pai = talhoes["Gleba"].GetProperty("RowId").GetGuid();
        var filho = talhoes["Talhão 1"].GetProperty("RowId").GetGuid();

        // Moves the child under the parent with the Ativar type. The answer is returned unread so
        // that callers can assert either success or, for 12 ha, a refusal.
        var answer = await client.PostAsJsonAsync("/api/MovimentacaoTalhao/MovimentarByTipo",
            new { COD_TALHAO_PAI = pai, COD_TIPO_MOVIMENTACAO = Ativar, DAT_MOVIMENTACAO = new DateTime(2025, 2, 1), TALHOES_MOVIMENTAR = new[] { filho } }, Json);
        return (client, propriedade, pai, filho, answer);
    }

    [Fact]
    public async Task Plot_is_created_moved_under_a_parent_and_listed()
    {
        var (client, propriedade, pai, filho, answer) = await MoverTalhao(4);
        // The move answers the child's movement, carrying the requested date.
        var movimentacao = await Data(answer);
        Assert.Equal(filho, movimentacao.GetProperty("COD_TALHAO").GetGuid());
        Assert.Equal(new DateTime(2025, 2, 1), movimentacao.GetProperty("DAT_MOVIMENTACAO").GetDateTime());

        var depois = await Talhoes(client, propriedade);
        // After the move, the child's listing shows the parent in COD_TALHAO_PAI.
        Assert.Equal(pai, depois["Talhão 1"].GetProperty("COD_TALHAO_PAI").GetGuid());
    }

    [Fact]
    public async Task Two_plots_of_one_activity_are_moved_under_a_parent_in_one_call()
    {
        var client = await factory.LoginAsync();
        var lookups = Lookups();
        var propriedade = await CriarPropriedade(client, "Sítio Dois Talhões", lookups);
        // Two 3 ha children under a 10 ha parent, all with the seeded activity. Together they take
        // 6 ha, so one move call with both ids must succeed.
        foreach (var (nome, area) in new[] { ("Gleba", 10m), ("Talhão 1", 3m), ("Talhão 2", 3m) })
            await Data(await client.PostAsJsonAsync("/api/talhao", Talhao(propriedade, nome, area, lookups.Item2), Json));
        var talhoes = await Talhoes(client, propriedade);
        var pai = talhoes["Gleba"].GetProperty("RowId").GetGuid();

        await Data(await client.PostAsJsonAsync("/api/MovimentacaoTalhao/MovimentarByTipo", new { COD_TALHAO_PAI = pai, COD_TIPO_MOVIMENTACAO = Ativar, DAT_MOVIMENTACAO = new DateTime(2025, 2, 1),
            TALHOES_MOVIMENTAR = new[] { talhoes["Talhão 1"].GetProperty("RowId").GetGuid(), talhoes["Talhão 2"].GetProperty("RowId").GetGuid() } }, Json));
        var depois = await Talhoes(client, propriedade);
        // Each of the two moved plots must now list the same parent.
        Assert.All(new[] { "Talhão 1", "Talhão 2" }, nome => Assert.Equal(pai, depois[nome].GetProperty("COD_TALHAO_PAI").GetGuid()));
    }

    [Fact]
    public async Task A_movement_item_is_read_by_id_with_its_movement()
    {
        var (client, _, _, filho, answer) = await MoverTalhao(4);
        await Data(answer);
        // Takes the first listed movement of the child, since the move above produced one, and
        // keeps its RowId for the item to point to.
        var movimentacao = (await Data(await client.GetAsync("/api/MovimentacaoTalhao"))).EnumerateArray().First(m => m.GetProperty("COD_TALHAO").GetGuid() == filho).GetProperty("RowId").GetGuid();
        // Seed returns the entity it stored, so the seeded item's RowId can be used in the GET
        // route.
        var item = factory.Seed(new MovimentacaoTalhaoItem { RowId = Guid.NewGuid(), CodMovimentacaoTalhao = movimentacao, CodTalhao = filho, Ativo = true });

        var lido = await Data(await client.GetAsync($"/api/MovimentacaoTalhaoItem/{item.RowId}"));
        // The item is answered with its movement nested under MOVIMENTACAO_TALHAO, and that nested
        // movement must be the one the item points to.
        Assert.Equal(movimentacao, lido.GetProperty("MOVIMENTACAO_TALHAO").GetProperty("RowId").GetGuid());
    }

    [Fact]
    public async Task A_plot_split_without_a_note_is_saved()
    {
        var client = await factory.LoginAsync();
        var propriedade = await CriarPropriedade(client, "Sítio Dividido", Lookups());
        await Data(await client.PostAsJsonAsync("/api/talhao", Talhao(propriedade, "Talhão Grande", 10), Json));
        // The plot to split, found by name among the property's plots.
        var origem = (await Talhoes(client, propriedade))["Talhão Grande"].GetProperty("RowId").GetGuid();
        var cafe = factory.Seed(new Cultura { RowId = Guid.NewGuid(), NmCultura = "Café", Ativo = true });
        // The split call needs a movement type row whose RowId is TipoMovimentacaoTalhao.DIVIDIR.
        factory.Seed(new TipoMovimentacaoTalhao { RowId = TipoMovimentacaoTalhao.DIVIDIR, NmTipoMovimentacao = "Dividir", Ativo = true });
        // Each part names the original plot in COD_TALHOES_ORIGEM and carries an active culture,
        // but sends no DSC_OBSERVACAO, which is the case the test name describes.
        object Parte(string nome, decimal area) => new { COD_PROPRIEDADE = propriedade, NM_TALHAO = nome, NU_AREA_TOTAL = area, FLG_ATIVO = true, DAT_ATIVACAO = new DateTime(2025, 3, 1),
            COD_TALHOES_ORIGEM = new[] { origem }, CULTURA_ATIVA = new { COD_CULTURA = cafe.RowId, DAT_ATIVACAO = new DateTime(2025, 3, 1) } };

        // Both parts go in one call as an array.
        await Data(await client.PostAsJsonAsync("/api/Talhao/DividirUnirTalhao", new[] { Parte("Talhão A", 6), Parte("Talhão B", 4) }, Json));
        var depois = await Talhoes(client, propriedade);
        // The parts keep their own areas, 6 and 4, which together equal the 10 ha of the original
        // plot.
        Assert.Equal((6m, 4m), (depois["Talhão A"].GetProperty("NU_AREA_TOTAL").GetDecimal(), depois["Talhão B"].GetProperty("NU_AREA_TOTAL").GetDecimal()));
    }

    [Fact]
    public async Task Forage_crops_answer_their_apportionment_items_with_item_and_month()
    {
        var client = await factory.LoginAsync();
        var propriedade = await CriarPropriedade(client, "Sítio Volumoso", Lookups());
        await Data(await client.PostAsJsonAsync("/api/talhao", Talhao(propriedade, "Capineira", 2), Json));
        var talhao = (await Talhoes(client, propriedade))["Capineira"].GetProperty("RowId").GetGuid();
        // A plot culture flagged for forage production. The apportionment item below points at it,
        // and the apportionment is tied to a visit on the property and to an item.
        var cultura = factory.Seed(new TalhaoCultura { RowId = Guid.NewGuid(), CodTalhao = talhao, FlgProducaoVolumoso = true, Ativo = true });
        var item = factory.Seed(new Item { RowId = Guid.NewGuid(), NmItem = "Silagem", Ativo = true });
        var visita = factory.Seed(new Visita { RowId = Guid.NewGuid(), CodPropriedade = propriedade, CoVisitaRezolve = "", CoStatusAprovacaoRezolve = "", DscTecnica = "", DscGerencial = "", Turno = "", DscObservacao = "", Ativo = true });
        var rateio = factory.Seed(new Rateio { RowId = Guid.NewGuid(), CodVisita = visita.RowId, CodItem = item.RowId, Ativo = true });
        factory.Seed(new RateioItem { RowId = Guid.NewGuid(), CodRateio = rateio.RowId, CodTalhaoCultura = cultura.RowId, DatReferencia = new DateTime(2025, 3, 1), Ativo = true });
        // The propriedade header carries a PropriedadeTecnico RowId, not the property's own id.
        // Seed's return value supplies that RowId.
        client.DefaultRequestHeaders.Add("propriedade", factory.Seed(new PropriedadeTecnico { RowId = Guid.NewGuid(), CodPropriedade = propriedade, Ativo = true }).RowId.ToString());

        var culturas = await Data(await client.GetAsync("/api/TalhaoCultura/ProducaoVolumoso/Safras"));
        // One forage culture with one apportionment item is expected. ITEM_REFERENCIA joins the
        // item name and the item's reference month, written as month/year, with a dash between
        // them.
        Assert.Equal("Silagem - 03/2025", culturas.EnumerateArray().Single().GetProperty("RATEIO_ITEMS").EnumerateArray().Single().GetProperty("ITEM_REFERENCIA").GetString());
    }

    [Fact]
    public async Task The_plot_cultures_list_holds_only_those_of_the_chosen_property()
    {
        var client = await factory.LoginAsync();
        var lookups = Lookups();
        foreach (var nome in new[] { "Sítio Escolhido", "Sítio Vizinho" })
        {
            // Both properties share the same lookups and each gets a plot named "Roça".
            var propriedade = await CriarPropriedade(client, nome, lookups);
            await Data(await client.PostAsJsonAsync("/api/talhao", Talhao(propriedade, "Roça", 2), Json));
            // Each property's plot gets a seeded culture named after the property, so the list
            // below shows which property each culture belongs to.
            factory.Seed(new TalhaoCultura { RowId = Guid.NewGuid(), CodTalhao = (await Talhoes(client, propriedade))["Roça"].GetProperty("RowId").GetGuid(), NmSafraCultura = nome, Ativo = true });
            // Only the chosen property gets the header. The neighbour's culture must therefore be
            // left out of the list.
            if (nome == "Sítio Escolhido")
                client.DefaultRequestHeaders.Add("propriedade", factory.Seed(new PropriedadeTecnico { RowId = Guid.NewGuid(), CodPropriedade = propriedade, Ativo = true }).RowId.ToString());
        }

        var culturas = await Data(await client.GetAsync("/api/TalhaoCultura"));
        // OfType<string> drops the null names, so only the seeded named cultures are compared.
        Assert.Equal(["Sítio Escolhido"], culturas.EnumerateArray().Select(c => c.GetProperty("NM_SAFRA_CULTURA").GetString()).OfType<string>()); // the plot's own first culture has no name
    }

    [Fact]
    public async Task Plot_moves_with_a_harvest_year_its_cultures_change_and_a_harvest_result_keeps_its_id()
    {
        var (client, _, pai, filho, answer) = await MoverTalhao(4);
        await Data(answer);
        // An activity, a regional, two cultures, and one season for corn in that regional spanning
        // a year. The moves and the harvest result below refer to these rows.
        var atividade = new Atividade { RowId = Guid.NewGuid(), CodAtividade = Random.Shared.Next(1000, 100000), NmAtividade = "Agricultura Anual", Ativo = true };
        var regional = new Regional { RowId = Guid.NewGuid(), SiglaUf = "ES", NmUf = "Espírito Santo", Ativo = true };
        var (milho, feijao) = (new Cultura { RowId = Guid.NewGuid(), NmCultura = "Milho", Ativo = true }, new Cultura { RowId = Guid.NewGuid(), NmCultura = "Feijão", Ativo = true });
        var safra = new Safra { RowId = Guid.NewGuid(), CodAtividade = atividade.RowId, CodRegional = regional.RowId, CodCultura = milho.RowId, DscSafra = "Milho 2025/2026", NmCultura = "Milho", DatInicial = new DateTime(2025, 9, 1), DatFinal = new DateTime(2026, 8, 31), Ativo = true };
        factory.Seed(atividade, regional, milho, feijao, safra);

        // The second move reads the plot with the harvest year the first one gave it.
        for (var vez = 0; vez < 2; vez++)
            await Data(await client.PostAsJsonAsync("/api/MovimentacaoTalhao/MovimentarByTipo",
                new { COD_TALHAO_PAI = pai, COD_TIPO_MOVIMENTACAO = Ativar, DAT_MOVIMENTACAO = new DateTime(2025, 9, 1), COD_SAFRA = safra.RowId, TALHOES_MOVIMENTAR = new[] { filho } }, Json));
        // After the two moves, the child plot holds the season given in them.
        Assert.Equal(safra.RowId, (await Data(await client.GetAsync($"/api/Talhao/{filho}"))).GetProperty("COD_SAFRA").GetGuid());
        // A plain movement post that carries only the plot, the type and a date must also succeed.
        await Data(await client.PostAsJsonAsync("/api/MovimentacaoTalhao", new { COD_TALHAO = filho, COD_TIPO_MOVIMENTACAO = Ativar, DAT_MOVIMENTACAO = new DateTime(2025, 3, 1) }, Json));

        // Adds a named culture with beans, finds it by that name, then changes it to corn through
        // the PUT below.
        await Data(await client.PostAsJsonAsync("/api/TalhaoCultura", new { COD_TALHAO = filho, COD_CULTURA = feijao.RowId, DAT_ATIVACAO = new DateTime(2026, 3, 5), NM_SAFRA_CULTURA = "Feijão safrinha" }, Json));
        var cultura = (await Data(await client.GetAsync("/api/TalhaoCultura"))).EnumerateArray().Single(c => c.GetProperty("NM_SAFRA_CULTURA").GetString() == "Feijão safrinha").GetProperty("RowId").GetGuid();
        // The database check below confirms that CodCultura became corn, so the PUT changes the
        // stored culture rather than adding another.
        await Data(await client.PutAsJsonAsync($"/api/TalhaoCultura/{cultura}", new { RowId = cultura, COD_TALHAO = filho, COD_CULTURA = milho.RowId, DAT_ATIVACAO = new DateTime(2026, 3, 10) }, Json));

        // The same new RowId is put twice, first with 42.5 and then with 50.
        var resultado = Guid.NewGuid();
        foreach (var producao in new[] { 42.5m, 50m })
            await Data(await client.PutAsJsonAsync($"/api/ResultadosAnoSafra/{resultado}", new { RowId = resultado, COD_SAFRA = safra.RowId, COD_TALHAO_CULTURA = cultura, NU_PRODUCAO = producao }, Json));
        // Single on the season shows that only one result row exists, and it keeps the client's
        // RowId with the last value, 50. The second PUT therefore updated the row the first one
        // made.
        using (var db = factory.Db())
        {
            Assert.Equal(milho.RowId, db.Set<SolvoRa.Domain.Entities.Talhao.TalhaoCultura>().Single(c => c.RowId == cultura).CodCultura);
            var gravado = db.Set<SolvoRa.Domain.Entities.AgriculturaAnual.GardatixResultadoAnoSafra>().Single(r => r.CodSafra == safra.RowId);
            Assert.Equal((resultado, 50m), (gravado.RowId, gravado.NuProducao));
        }
    }

    [Fact]
    public async Task The_harvest_years_of_an_activity_leave_out_the_deleted_ones_and_those_of_another_regional()
    {
        var client = await factory.ClientAsync();
        var atividade = new Atividade { RowId = Guid.NewGuid(), CodAtividade = Random.Shared.Next(1000, 100000), NmAtividade = "Agricultura Anual", Ativo = true };
        var regional = new Regional { RowId = Guid.NewGuid(), SiglaUf = "ES", NmUf = "Espírito Santo", Ativo = true };
        var milho = new Cultura { RowId = Guid.NewGuid(), NmCultura = "Milho", Ativo = true };
        // Seasons that share activity, regional and culture and differ only in name and
        // DatExclusao. The one with a removal date must be left out of the list.
        Safra Safra(string nome, DateTime? exclusao) => new() { RowId = Guid.NewGuid(), CodAtividade = atividade.RowId, CodRegional = regional.RowId, CodCultura = milho.RowId, DscSafra = nome, NmCultura = "Milho", DatExclusao = exclusao, Ativo = true };
        factory.Seed(atividade, regional, milho, Safra("Milho 2025/2026", null), Safra("Milho 2024/2025", new DateTime(2025, 1, 1)));

        var safras = await Data(await client.GetAsync($"/api/Safra/SafraPorAtividadeArea/{atividade.RowId}"));
        // Asked by activity alone, the endpoint lists only the season without a removal date.
        Assert.Equal(["Milho 2025/2026"], safras.EnumerateArray().Select(s => s.GetProperty("DSC_SAFRA").GetString()));
        // Asked for a farm, only the seasons of the farm's regional come back.
        var propriedade = new SolvoRa.Domain.Entities.Propriedade.Propriedade { RowId = Guid.NewGuid(), CodRegional = Guid.NewGuid(), Ativo = true };
        // The farm's regional is new and has no seasons, so the list filtered by this farm must be
        // empty even though the activity has a live season elsewhere.
        factory.Seed(new Regional { RowId = propriedade.CodRegional.Value, SiglaUf = "MG", NmUf = "Minas Gerais", Ativo = true }, propriedade, new PropriedadeTecnico { RowId = Guid.NewGuid(), CodPropriedade = propriedade.RowId, Ativo = true });
        Assert.Empty((await Data(await client.GetAsync($"/api/Safra/SafraPorAtividadeArea/{atividade.RowId}?codPropriedade={propriedade.RowId}"))).EnumerateArray());
    }

    [Fact]
    public async Task Moving_more_area_than_the_parent_has_free_is_refused()
    {
        // A 12 ha child cannot go under the 10 ha parent, because 12 is more than the 10 free. The
        // answer is a 400 whose text speaks of the available area.
        var (_, _, _, _, answer) = await MoverTalhao(12);

        Assert.Equal(HttpStatusCode.BadRequest, answer.StatusCode);
        Assert.Contains("maior que área disponível", await answer.Content.ReadAsStringAsync());
    }

    [Fact]
    public async Task A_plot_movement_is_updated()
    {
        var (client, _, pai, filho, answer) = await MoverTalhao(4);
        await Data(answer);
        // Takes the latest movement of the child by DAT_INCLUSAO, in case more than one is listed
        // for it.
        var movimentacao = (await Data(await client.GetAsync("/api/MovimentacaoTalhao"))).EnumerateArray()
            .Where(m => m.GetProperty("COD_TALHAO").GetGuid() == filho)
            .OrderBy(m => m.GetProperty("DAT_INCLUSAO").GetDateTime()).Last().GetProperty("RowId").GetGuid();

        // The update goes to MovimentarByTipo with the movement id in the route and a note. The
        // answer must echo the note.
        var editada = await Data(await client.PutAsJsonAsync($"/api/MovimentacaoTalhao/MovimentarByTipo/{movimentacao}",
            new { COD_TALHAO_PAI = pai, COD_TIPO_MOVIMENTACAO = Ativar, DAT_MOVIMENTACAO = new DateTime(2025, 3, 1), DSC_OBSERVACAO = "Revisada" }, Json));
        Assert.Equal("Revisada", editada.GetProperty("DSC_OBSERVACAO").GetString());
    }

    [Fact]
    public async Task Forage_apportionment_of_the_per_crop_activity_names_a_harvest_crop_without_a_harvest_filter()
    {
        var (client, propriedade, _, filho, answer) = await MoverTalhao(3);
        await Data(answer);
        // The activity is seeded with a fixed RowId, the same one the next test uses, so that its
        // visit and season belong to that activity.
        var porCultura = new Atividade { RowId = Guid.Parse("7459BD73-9889-415F-BF8B-C668F2EC6040"), CodAtividade = Random.Shared.Next(1000, 100000), NmAtividade = "Pecuária", Ativo = true };
        var regional = new Regional { RowId = Guid.NewGuid(), SiglaUf = "ES", NmUf = "Espírito Santo", Ativo = true };
        var milho = new Cultura { RowId = Guid.NewGuid(), NmCultura = "Milho", Ativo = true };
        var safra = new Safra { RowId = Guid.NewGuid(), CodAtividade = porCultura.RowId, CodRegional = regional.RowId, CodCultura = milho.RowId, DscSafra = "Milho 2025", NmCultura = "Milho", DatInicial = new DateTime(2025, 1, 1), DatFinal = new DateTime(2025, 12, 31), Ativo = true };
        var item = new Item { RowId = Guid.NewGuid(), NmItem = "Silagem", Ativo = true };
        var visita = new Visita { RowId = Guid.NewGuid(), CodPropriedade = propriedade, CodAtividade = porCultura.RowId, DatReferencia = new DateTime(2025, 3, 1), CoVisitaRezolve = "", CoStatusAprovacaoRezolve = "", DscTecnica = "", DscGerencial = "", Turno = "", DscObservacao = "", Ativo = true };
        // The forage culture is active over a span inside the season. The expected line name joins
        // the crop with its activation and inactivation months as month/year, linked by " a ".
        factory.Seed(porCultura, regional, milho, safra, item, visita, new TalhaoCultura { RowId = Guid.NewGuid(), CodTalhao = filho, CodCultura = milho.RowId, CodSafra = safra.RowId, FlgProducaoVolumoso = true,
            DatAtivacao = new DateTime(2025, 3, 1), DatInativacao = new DateTime(2025, 6, 30), Ativo = true });

        // The route takes the visit and the item. No season is sent, which matches the "without a
        // harvest filter" of the test name.
        var linhas = await Data(await client.GetAsync($"/api/Rateio/Volumoso/{visita.RowId}/{item.RowId}"));
        Assert.Contains(linhas.EnumerateArray(), l => l.GetProperty("NM_CULTURA").GetString() == "Milho - 03/2025 a 06/2025");
    }

    [Fact]
    public async Task The_plot_row_of_the_per_crop_apportionment_prices_its_entries_by_quantity()
    {
        var (client, propriedade, _, filho, answer) = await MoverTalhao(5);
        await Data(answer);
        var porCultura = new Atividade { RowId = Guid.Parse("7459BD73-9889-415F-BF8B-C668F2EC6040"), CodAtividade = Random.Shared.Next(1000, 100000), NmAtividade = "Pecuária", Ativo = true };
        var item = new Item { RowId = Guid.NewGuid(), NmItem = "Adubo", Ativo = true };
        var visita = new Visita { RowId = Guid.NewGuid(), CodPropriedade = propriedade, CodAtividade = porCultura.RowId, DatReferencia = new DateTime(2025, 3, 1), CoVisitaRezolve = "", CoStatusAprovacaoRezolve = "", DscTecnica = "", DscGerencial = "", Turno = "", DscObservacao = "", Ativo = true };
        var rateio = new Rateio { RowId = Guid.NewGuid(), CodVisita = visita.RowId, CodItem = item.RowId, Ativo = true };
        // The technician link ties the property to the activity, and its RowId is the one sent in
        // the propriedade header.
        var tecnico = new PropriedadeTecnico { RowId = Guid.NewGuid(), CodPropriedade = propriedade, CodAtividade = porCultura.RowId, Ativo = true };
        factory.Seed(porCultura, item, visita, rateio, tecnico,
            new RateioItem { RowId = Guid.NewGuid(), CodRateio = rateio.RowId, CodTalhao = filho, NuQuantidade = 10, VlrUnitario = 3, DatReferencia = new DateTime(2025, 3, 1), Ativo = true },
            new RateioItem { RowId = Guid.NewGuid(), CodRateio = rateio.RowId, CodTalhao = filho, NuQuantidade = 30, VlrUnitario = 5, DatReferencia = new DateTime(2025, 3, 1), Ativo = true });
        client.DefaultRequestHeaders.Add("propriedade", tecnico.RowId.ToString());

        // The child plot's row is picked out by the plot's RowId among the apportionment rows of
        // the visit and item.
        var talhao = (await Data(await client.GetAsync($"/api/Rateio/getByVisitaItem/{visita.RowId}/{item.RowId}"))).EnumerateArray().Single(l => l.GetProperty("RowId").GetGuid() == filho);
        // 10 at 3 and 30 at 5 are worth 180 for 40, so 4.5 each (not the plain mean 4).
        Assert.Equal((40m, 4.5m), (talhao.GetProperty("NU_QUANTIDADE").GetDecimal(), talhao.GetProperty("VLR_UNITARIO").GetDecimal()));
    }

    [Fact]
    public async Task An_annual_plot_answers_the_crop_still_running_as_its_active_crop()
    {
        var client = await factory.LoginAsync();
        var propriedade = await CriarPropriedade(client, "Sítio Anual", Lookups());
        await Data(await client.PostAsJsonAsync("/api/talhao", Talhao(propriedade, "Gleba", 10), Json));
        var pai = (await Talhoes(client, propriedade))["Gleba"].GetProperty("RowId").GetGuid();
        var (milho, feijao) = (new Cultura { RowId = Guid.NewGuid(), NmCultura = "Milho", Ativo = true }, new Cultura { RowId = Guid.NewGuid(), NmCultura = "Feijão", Ativo = true });
        // The activity row must have the RowId Atividade.AGRICULTURA_ANUAL, because the plot
        // posted below names it as its activity.
        factory.Seed(new Atividade { RowId = Atividade.AGRICULTURA_ANUAL, CodAtividade = Random.Shared.Next(1000, 100000), NmAtividade = "Agricultura Anual", Ativo = true }, milho, feijao);

        // Beans inactivated last season, corn running until next year, and a planned crop with no inactivation date yet.
        await Data(await client.PostAsJsonAsync("/api/talhao", new { COD_PROPRIEDADE = propriedade, COD_ATIVIDADE = Atividade.AGRICULTURA_ANUAL, COD_TALHAO_PAI = pai, NM_TALHAO = "Talhão Anual",
            NU_AREA_TOTAL = 4m, FLG_ATIVO = true, DAT_ATIVACAO = new DateTime(2025, 1, 10), DSC_OBSERVACAO = "", CULTURA_ATIVA2 = Array.Empty<Guid>(), TALHAO_CULTURA = new object[] {
                new { COD_CULTURA = feijao.RowId, DAT_ATIVACAO = new DateTime(2025, 1, 10), DAT_INATIVACAO = new DateTime(2025, 4, 30) },
                new { COD_CULTURA = milho.RowId, DAT_ATIVACAO = new DateTime(2025, 5, 1), DAT_INATIVACAO = DateTime.Today.AddYears(1) },
                new { COD_CULTURA = feijao.RowId, DAT_ATIVACAO = DateTime.Today.AddYears(1), ORDEM_CULTURA = 1 } } }, Json));

        // The annual-plot list for the property holds this plot only. Its CULTURA_ATIVA must be
        // corn, the crop still running, rather than the finished beans or the planned crop.
        var anual = (await Data(await client.GetAsync($"/api/Talhao/Gardatix/ByPropriedade/{propriedade}"))).EnumerateArray().Single();
        Assert.Equal(milho.RowId, anual.GetProperty("CULTURA_ATIVA").GetProperty("COD_CULTURA").GetGuid());
        // The filtered plot route, with the property, the activity, an empty guid and true, must
        // report the same active crop.
        var filtrado = (await Data(await client.GetAsync($"/api/Talhao/{propriedade}/{Atividade.AGRICULTURA_ANUAL}/{Guid.Empty}/true"))).EnumerateArray().Single();
        Assert.Equal(milho.RowId, filtrado.GetProperty("CULTURA_ATIVA").GetProperty("COD_CULTURA").GetGuid());
    }

    [Fact]
    public async Task A_property_read_back_flags_the_documents_it_has_and_its_area_names_the_property()
    {
        var client = await factory.LoginAsync();
        var corpo = JsonSerializer.SerializeToNode(Propriedade("Sítio Com CAR", "(27) 3222-1234", Lookups()))!.AsObject();
        // Only DSC_CAR is filled, so the flags read back as CAR present and CNPJ absent.
        corpo["DSC_CAR"] = "ES-3205309-0001";
        var id = (await Data(await client.PostAsJsonAsync("/api/Propriedade", corpo, Json))).GetProperty("RowId").GetGuid();

        var lida = await Data(await client.GetAsync($"/api/Propriedade/{id}"));
        Assert.Equal((true, false), (lida.GetProperty("FLG_TEM_CAR").GetBoolean(), lida.GetProperty("FLG_TEM_CNPJ").GetBoolean()));
        // The area created along with the property points back to the property's id.
        Assert.Equal(id, lida.GetProperty("PROPRIEDADE_AREA_ATIVA").GetProperty("COD_PROPRIEDADE").GetGuid());
    }

    [Fact]
    public async Task A_property_without_producers_is_created()
    {
        var client = await factory.LoginAsync();
        var corpo = JsonSerializer.SerializeToNode(Propriedade("Sítio Sem Produtor", "(27) 3222-1234", Lookups()))!.AsObject();
        // Removing PROPRIEDADE_USUARIO posts a property with no producer link at all, and the
        // create must still succeed.
        corpo.Remove("PROPRIEDADE_USUARIO");

        var criada = await Data(await client.PostAsJsonAsync("/api/Propriedade", corpo, Json));
        Assert.Equal("Sítio Sem Produtor", criada.GetProperty("NM_IMOVEL").GetString());
    }

    [Fact]
    public async Task Productive_area_report_without_a_link_is_empty_and_a_link_without_producer_is_disabled()
    {
        var client = await factory.LoginAsync();
        var lookups = Lookups();
        var (propriedade, atividade) = (await CriarPropriedade(client, "Sítio Sem Vínculo", lookups), lookups.Item2);
        // A technician link to the property and its activity. No producer is seeded for it.
        var vinculo = factory.Seed(new PropriedadeTecnico { RowId = Guid.NewGuid(), CodPropriedade = propriedade, CodAtividade = atividade, Ativo = true }).RowId;

        // The report is posted with no body and must answer an empty array.
        var relatorio = await Data(await client.PostAsync("/api/RelatorioIR/AreaProd", null));
        Assert.Empty(relatorio.EnumerateArray());
        var produtores = await Data(await client.GetAsync("/api/Produtor"));
        // The link appears in the producer list, picked out by its RowId, with disabled set to
        // true.
        Assert.True(produtores.EnumerateArray().Single(p => p.GetProperty("RowId").GetGuid() == vinculo).GetProperty("disabled").GetBoolean());
    }
}
