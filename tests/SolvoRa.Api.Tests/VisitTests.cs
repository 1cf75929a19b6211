/*
 * Integration tests for visits, their column values, notes, indicators, recommendations and plans,
 * driven through the HTTP API of the shared ApiFactory fixture. Each test seeds its own rows with
 * factory.Seed, calls the endpoints with a logged-in client, and checks either the response or the
 * database through factory.Db(). Most endpoints wrap their result in a "data" property; Data
 * unwraps it and fails the test on a non-success status. Endpoints that scope their answer to one
 * farm read the farm's technician link from the "propriedade" request header, which the Visit
 * helper sets. Several tests compare dates in 2026 and rely on which month a visit falls in.
 */
using System.Net;
using System.Net.Http.Json;
using System.Text.Json;
using Coluna = SolvoRa.Domain.Entities.Common.Coluna;
using CorteAnimalCategoria = SolvoRa.Domain.Entities.ProdutivoBovinoCorte.CorteAnimalCategoria;
using CorteAnimalMovimentacao = SolvoRa.Domain.Entities.ProdutivoBovinoCorte.CorteAnimalMovimentacao;
using CorteLote = SolvoRa.Domain.Entities.ProdutivoBovinoCorte.CorteLote;
using GrupoRecomendacao = SolvoRa.Domain.Entities.Common.GrupoRecomendacao;
using GrupoRecomendacaoAtividade = SolvoRa.Domain.Entities.Common.GrupoRecomendacaoAtividade;
using Indicador = SolvoRa.Domain.Entities.Common.Indicador;
using Item = SolvoRa.Domain.Entities.Common.Item;
using Propriedade = SolvoRa.Domain.Entities.Propriedade.Propriedade;
using PropriedadeTecnico = SolvoRa.Domain.Entities.Propriedade.PropriedadeTecnico;
using RelVisitaRecomendacao = SolvoRa.Domain.Entities.Common.RelVisitaRecomendacao;
using RelVisSituacaoRecomendacao = SolvoRa.Domain.Entities.Common.RelVisSituacaoRecomendacao;
using SituacaoPlanejamento = SolvoRa.Domain.Entities.Planejamento.SituacaoPlanejamento;
using Usuario = SolvoRa.Domain.Entities.Usuario.Usuario;
using Visita = SolvoRa.Domain.Entities.Common.Visita;
using VisitaColuna = SolvoRa.Domain.Entities.Common.VisitaColuna;
using VisitaIndicadorCorte = SolvoRa.Domain.Entities.ProdutivoBovinoCorte.VisitaIndicadorCorte;
using VisitaIndicadorOvLeite = SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite.VisitaIndicadorOvLeite;
using VisitaObservacao = SolvoRa.Domain.Entities.Common.VisitaObservacao;

namespace SolvoRa.Api.Tests;

/// <summary>Visits (scheduling, month list, columns, month count report) and planning with goals.</summary>
public class VisitTests(ApiFactory factory) : IClassFixture<ApiFactory>
{
    /// <summary>Puts in the rows only a sync from the central server would bring.</summary>
    private static async Task<JsonElement> Data(HttpResponseMessage answer)
    {
        // The body is read as text first so it can appear as the assertion message when the status
        // is not a success.
        var body = await answer.Content.ReadAsStringAsync();
        Assert.True(answer.IsSuccessStatusCode, body);
        // Clone gives an element that no longer depends on the parsed JsonDocument.
        return JsonDocument.Parse(body).RootElement.GetProperty("data").Clone();
    }

    [Fact]
    public async Task A_visit_is_scheduled_listed_by_month_its_columns_filled_and_counted_by_month()
    {
        var client = await factory.LoginAsync();
        Guid tecnico;
        // The RowId of the fixture's "tecnico" user is read in a short-lived context before the
        // link row is built from it.
        using (var db = factory.Db()) tecnico = db.Set<Usuario>().Single(u => u.Username == "tecnico").RowId;
        var propriedade = new Propriedade { RowId = Guid.NewGuid(), Ativo = true };
        var link = new PropriedadeTecnico { RowId = Guid.NewGuid(), CodPropriedade = propriedade.RowId, CodUsuarioTecnico = tecnico, Ativo = true };
        var item = new Item { RowId = Guid.NewGuid(), NmItem = "Milho", Ativo = true };
        var coluna = new Coluna { RowId = Guid.NewGuid(), NomColuna = "Quantidade", CoColuna = "QUANTIDADE", Ativo = true };
        factory.Seed(propriedade, link, item, coluna);
        // The header carries the PropriedadeTecnico RowId, not the farm's RowId.
        client.DefaultRequestHeaders.Add("propriedade", link.RowId.ToString());
        var day = new DateTime(2026, 3, 10);

        // A link the database doesn't hold: the visit is refused.
        var refused = await client.PostAsJsonAsync("/api/Visita", new { DAT_REFERENCIA = day, DAT_VISITA = day, COD_PROPRIEDADE = propriedade.RowId, COD_PROPRIEDADE_TECNICO = Guid.NewGuid() });
        // The refused request differs from the accepted one only in COD_PROPRIEDADE_TECNICO, a new
        // Guid that no seeded link has.
        Assert.Equal(HttpStatusCode.BadRequest, refused.StatusCode);

        // The accepted POST answers the new visit's RowId as the data value.
        var visita = (await Data(await client.PostAsJsonAsync("/api/Visita", new { DAT_REFERENCIA = day, DAT_VISITA = day, COD_PROPRIEDADE = propriedade.RowId, COD_PROPRIEDADE_TECNICO = link.RowId }))).GetGuid();
        // The month route takes the date as yyyy-MM-dd, for example 2026-03-10. Single requires
        // exactly one visit to be listed for that month.
        var month = (await Data(await client.GetAsync($"/api/Visita/Mes/{day:yyyy-MM-dd}"))).EnumerateArray().Single();
        Assert.Equal(visita, month.GetProperty("RowId").GetGuid());
        Assert.Equal(link.RowId, month.GetProperty("COD_PROPRIEDADE_TECNICO").GetGuid());

        // COLUNAS is keyed by the column code (QUANTIDADE), and each entry gives the column's
        // RowId and its value, here 12 for March 2026.
        await Data(await client.PutAsJsonAsync($"/api/VisitaColuna/{visita}", new
        {
            COD_VISITA = visita, COD_ITEM = item.RowId, COD_PROPRIEDADE = propriedade.RowId, NUM_ANO_REFERENCIA = 2026, NUM_MES_REFERENCIA = 3,
            LANCAMENTO_DETALHE = Array.Empty<object>(), COLUNAS = new { QUANTIDADE = new { COD_COLUNA = coluna.RowId, Value = 12 } },
        }));
        // Values are read back by the technician link and the item, and come back grouped per
        // visit, in the same COLUNAS shape.
        var columns = (await Data(await client.GetAsync($"/api/VisitaColuna/{link.RowId}/{item.RowId}"))).EnumerateArray().Single();
        Assert.Equal(visita, columns.GetProperty("COD_VISITA").GetGuid());
        Assert.Equal(12m, columns.GetProperty("COLUNAS").GetProperty("QUANTIDADE").GetProperty("Value").GetDecimal());

        // A note on the value: its thread, asked by the value's id, answers it and marks it read.
        var valor = columns.GetProperty("COLUNAS").GetProperty("QUANTIDADE").GetProperty("RowId").GetGuid();
        var nota = (await Data(await client.PostAsJsonAsync("/api/VisitaObservacao", new { COD_VISITA_COLUNA = valor, COD_VISITA = visita, COD_ITEM = item.RowId, DSC_OBSERVACAO = "Conferir a dose" }))).GetGuid();
        var thread = await Data(await client.GetAsync($"/api/VisitaObservacao/marcarObservacoes?COD_VISITA_COLUNA={valor}"));
        Assert.Equal("Conferir a dose", thread.EnumerateArray().Single().GetProperty("DSC_OBSERVACAO").GetString());
        // DatLeitura becomes set only because the thread was fetched through marcarObservacoes
        // above.
        using (var db = factory.Db()) Assert.NotNull(db.Set<VisitaObservacao>().Single(o => o.RowId == nota).DatLeitura);

        // The report covers the whole of 2026; the single month with entries comes back labelled
        // as MM/yyyy with its count.
        var report = (await Data(await client.PostAsJsonAsync("/api/QtdeLancPorPeriodo/getMesesLancamentos", new { DAT_INICIAL = new DateTime(2026, 1, 1), DAT_FINAL = new DateTime(2026, 12, 31) }))).EnumerateArray().Single();
        Assert.Equal("03/2026", report.GetProperty("label").GetString());
        Assert.Equal(1, report.GetProperty("qtd").GetInt32());
    }

    [Fact]
    public async Task A_column_value_sent_without_detail_rows_is_stored()
    {
        var client = await factory.LoginAsync();
        Guid tecnico;
        using (var db = factory.Db()) tecnico = db.Set<Usuario>().Single(u => u.Username == "tecnico").RowId;
        var propriedade = new Propriedade { RowId = Guid.NewGuid(), Ativo = true };
        var link = new PropriedadeTecnico { RowId = Guid.NewGuid(), CodPropriedade = propriedade.RowId, CodUsuarioTecnico = tecnico, Ativo = true };
        var item = new Item { RowId = Guid.NewGuid(), NmItem = "Feijão", Ativo = true };
        var coluna = new Coluna { RowId = Guid.NewGuid(), NomColuna = "Quantidade", CoColuna = "QUANTIDADE", Ativo = true };
        // The visit is seeded directly, so the PUT below is the only write that goes through the
        // API.
        var visita = new Visita { RowId = Guid.NewGuid(), CodPropriedade = propriedade.RowId, DatVisita = new DateTime(2026, 4, 7), DatReferencia = new DateTime(2026, 4, 1), Ativo = true };
        factory.Seed(propriedade, link, item, coluna, visita);

        // The body leaves out LANCAMENTO_DETALHE and the reference year and month, and the value
        // must still be stored.
        await Data(await client.PutAsJsonAsync($"/api/VisitaColuna/{visita.RowId}", new
        {
            COD_VISITA = visita.RowId, COD_ITEM = item.RowId, COD_PROPRIEDADE = propriedade.RowId,
            COLUNAS = new { QUANTIDADE = new { COD_COLUNA = coluna.RowId, Value = 7 } },
        }));
        using var check = factory.Db();
        // Only the undeleted VisitaColuna of this visit is read, and its NumValor must be 7.
        Assert.Equal(7m, check.Set<VisitaColuna>().Single(c => c.CodVisita == visita.RowId && c.DatExclusao == null).NumValor);
    }

    [Fact]
    public async Task The_columns_asked_by_value_id_are_read_with_their_values()
    {
        var client = await factory.LoginAsync();
        var propriedade = new Propriedade { RowId = Guid.NewGuid(), Ativo = true };
        // This link has no technician and no header is set; vsId in the query alone picks the
        // value.
        var link = new PropriedadeTecnico { RowId = Guid.NewGuid(), CodPropriedade = propriedade.RowId, Ativo = true };
        var item = new Item { RowId = Guid.NewGuid(), NmItem = "Milho", Ativo = true };
        var coluna = new Coluna { RowId = Guid.NewGuid(), NomColuna = "Quantidade", CoColuna = "QUANTIDADE", Ativo = true };
        var visita = new Visita { RowId = Guid.NewGuid(), CodPropriedade = propriedade.RowId, DatReferencia = new DateTime(2026, 3, 1), Ativo = true };
        var valor = new VisitaColuna { RowId = Guid.NewGuid(), CodVisita = visita.RowId, CodItem = item.RowId, CodColuna = coluna.RowId, CodPropriedade = propriedade.RowId, NumValor = 12, DscValor = "", Ativo = true };
        factory.Seed(propriedade, link, item, coluna, visita, valor);
        // The route names the link and the item, and vsId narrows the answer to the seeded value
        // with RowId valor.
        var lista = await Data(await client.GetAsync($"/api/VisitaColuna/{link.RowId}/{item.RowId}?vsId={valor.RowId}"));
        Assert.Equal(12m, lista.EnumerateArray().Single().GetProperty("COLUNAS").GetProperty("QUANTIDADE").GetProperty("Value").GetDecimal());
    }

    [Fact]
    public async Task A_return_visit_is_listed_under_its_own_month()
    {
        var (client, marco) = await Visit();
        using (var db = factory.Db())
            factory.Seed(new Visita { RowId = Guid.NewGuid(), CodPropriedade = db.Find<Visita>(marco)!.CodPropriedade, DatReferencia = new DateTime(2026, 4, 1), FlgRetorno = true, Ativo = true });
        var meses = await Data(await client.GetAsync("/api/Referencia/Agendadas"));
        Assert.Equal(2, meses.GetArrayLength());
    }

    /// <summary>A logged-in client with a farm's technician link as its "propriedade" header, and a visit to the farm.</summary>
    private async Task<(HttpClient Client, Guid Visita)> Visit()
    {
        var client = await factory.LoginAsync();
        var propriedade = new Propriedade { RowId = Guid.NewGuid(), Ativo = true };
        // The link has no technician, so these tests depend only on the header and not on which
        // user logged in.
        var link = new PropriedadeTecnico { RowId = Guid.NewGuid(), CodPropriedade = propriedade.RowId, Ativo = true };
        // Every visit made by this helper has its reference date in March 2026, which the
        // month-based tests below rely on.
        var visita = new Visita { RowId = Guid.NewGuid(), CodPropriedade = propriedade.RowId, DatReferencia = new DateTime(2026, 3, 10), Ativo = true };
        factory.Seed(propriedade, link, visita);
        client.DefaultRequestHeaders.Add("propriedade", link.RowId.ToString());
        return (client, visita.RowId);
    }

    [Fact]
    public async Task A_beef_indicator_change_is_stored()
    {
        var (client, visita) = await Visit();
        var indicador = new VisitaIndicadorCorte { RowId = Guid.NewGuid(), CodVisita = visita, NuMatrizes = 10, Ativo = true };
        factory.Seed(indicador);
        // NU_MATRIZES goes from the seeded 10 to 25, and the database is then checked directly.
        await Data(await client.PutAsJsonAsync($"/api/VisitaIndicadoresCorte/{indicador.RowId}", new { indicador.RowId, COD_VISITA = visita, NU_MATRIZES = 25 }));
        using var db = factory.Db();
        Assert.Equal(25, db.Set<VisitaIndicadorCorte>().Single(i => i.RowId == indicador.RowId).NuMatrizes);
    }

    [Fact]
    public async Task Beef_females_without_movements_in_the_visit_month_add_up_each_lots_latest_count()
    {
        var (client, visita) = await Visit();
        Guid propriedade;
        using (var db = factory.Db()) propriedade = db.Find<Visita>(visita)!.CodPropriedade;
        // Each call makes a new lot of the F_MATRIZES category on the visit's farm, so a and b are
        // separate lots.
        CorteLote Lote() => new() { RowId = Guid.NewGuid(), CodPropriedade = propriedade, CodCorteAnimalCategoria = CorteAnimalCategoria.F_MATRIZES, NmLote = "Matrizes", Ativo = true };
        var (a, b) = (Lote(), Lote());
        // The category row is seeded with the F_MATRIZES id itself. Both lots last moved in
        // February 2026 with initial counts of 40 and 25, and the visit month, March, has no
        // movements.
        factory.Seed(new CorteAnimalCategoria { RowId = CorteAnimalCategoria.F_MATRIZES, NmCategoria = "Matrizes", FlgSexo = "F", Ativo = true }, a, b,
            new CorteAnimalMovimentacao { RowId = Guid.NewGuid(), CodCorteLote = a.RowId, DatReferencia = new DateTime(2026, 2, 1), NuQtdInicial = 40, Ativo = true },
            new CorteAnimalMovimentacao { RowId = Guid.NewGuid(), CodCorteLote = b.RowId, DatReferencia = new DateTime(2026, 2, 1), NuQtdInicial = 25, Ativo = true });
        // This route answers the indicator without a "data" wrapper, so the body is parsed
        // directly.
        var indicadores = JsonDocument.Parse(await client.GetStringAsync($"/api/VisitaIndicadoresCorte/getFemeasByCategory/{visita}")).RootElement;
        // With no March movements, each lot's latest count is taken: 40 + 25 = 65.
        Assert.Equal(65, indicadores.GetProperty("NU_MATRIZES").GetInt32());
    }

    [Fact]
    public async Task The_environmental_recommendations_of_the_header_farm_are_listed()
    {
        var (client, visita) = await Visit();
        var grupo = new GrupoRecomendacao { RowId = Guid.NewGuid(), DscGrupoRecomendacao = "IQA - Água", Ativo = true };
        var situacao = new RelVisSituacaoRecomendacao { RowId = Guid.NewGuid(), DscNome = "Aberto", Ativo = true };
        // The recommendation is tied to the helper's visit, so it belongs to the farm that the
        // header's link points to.
        factory.Seed(grupo, situacao, new RelVisitaRecomendacao { RowId = Guid.NewGuid(), CodVisita = visita, CodGrupoRecomendacao = grupo.RowId, CodRelVisSituacaoRecomendacao = situacao.RowId, DscRecomendacao = "Proteger a nascente", Ativo = true });
        // No farm is named in the URL; the route relies on the "propriedade" header alone.
        var lista = await Data(await client.GetAsync("/api/RelatorioVisitaRecomendacaoAmbiental"));
        Assert.Equal("Proteger a nascente", lista.EnumerateArray().Single().GetProperty("DSC_RECOMENDACAO").GetString());
    }

    [Fact]
    public async Task Recommendation_groups_asked_without_a_farm_link_are_an_empty_list()
    {
        var client = await factory.LoginAsync();
        // The plain logged-in client sends no "propriedade" header, and the answer is a successful
        // empty list rather than an error.
        Assert.Empty((await Data(await client.GetAsync("/api/GrupoRecomendacao"))).EnumerateArray());
    }

    [Fact]
    public async Task A_deleted_recommendation_group_of_the_farm_activity_is_not_listed()
    {
        var atividade = Guid.NewGuid();
        // Both group links seeded below use this activity id, so the only difference between the
        // groups is the exclusion date.
        var client = await factory.ClientAsync(atividade);
        // Both groups are Ativo, so only DatExclusao can keep the second one out of the list.
        var (ativo, excluido) = (new GrupoRecomendacao { RowId = Guid.NewGuid(), DscGrupoRecomendacao = "Solo", Ativo = true }, new GrupoRecomendacao { RowId = Guid.NewGuid(), DscGrupoRecomendacao = "Água", DatExclusao = DateTime.Now, Ativo = true });
        factory.Seed(ativo, excluido, new GrupoRecomendacaoAtividade { RowId = Guid.NewGuid(), CodGrupoRecomendacao = ativo.RowId, CodAtividade = atividade, Ativo = true },
            new GrupoRecomendacaoAtividade { RowId = Guid.NewGuid(), CodGrupoRecomendacao = excluido.RowId, CodAtividade = atividade, Ativo = true });
        var lista = await Data(await client.GetAsync("/api/GrupoRecomendacao"));
        Assert.Equal(ativo.RowId, lista.EnumerateArray().Single().GetProperty("RowId").GetGuid());
    }

    [Fact]
    public async Task The_sheep_goat_milk_production_is_read_with_its_decimals()
    {
        var (client, visita) = await Visit();
        factory.Seed(new VisitaIndicadorOvLeite { RowId = Guid.NewGuid(), CodVisita = visita, NuProducaoLeite = 45.5m, Ativo = true });
        // Both routes answer the indicator itself, not wrapped in "data".
        foreach (var rota in new[] { "getIncadoresLeiteByVisita", "getFemeasByCategory" })
            Assert.Equal(45.5m, JsonDocument.Parse(await client.GetStringAsync($"/api/VisitaIndicadoresOvLeite/{rota}/{visita}")).RootElement.GetProperty("NU_PRODUCAO_LEITE").GetDecimal());
    }

    [Fact]
    public async Task A_plan_with_a_goal_is_created_listed_and_closed()
    {
        var client = await factory.LoginAsync();
        var indicador = new Indicador { RowId = Guid.NewGuid(), DscIndicador = "Produtividade", NuMesPeriodo = 12, Ativo = true };
        // Both plan status rows are seeded before the plan is created, including the CONCLUIDO row
        // that the close step uses.
        factory.Seed(indicador, new SituacaoPlanejamento { RowId = Guid.Parse("867d8f7f-2c05-463f-ac21-ecfac4da5e09"), DscSituacaoPlanejamento = "Aberto", Ativo = true },
            new SituacaoPlanejamento { RowId = SituacaoPlanejamento.CONCLUIDO, DscSituacaoPlanejamento = "Concluído", Ativo = true });

        // The POST answers the new plan's RowId; the plan runs from today to six months ahead.
        var planId = (await Data(await client.PostAsJsonAsync("/api/Planejamento", new { DAT_INICIAL = DateTime.Today, DAT_FINAL = DateTime.Today.AddMonths(6) }))).GetGuid();
        // The goal ties the plan to the seeded indicator, with a current value of 10 and a planned
        // value of 20.
        await Data(await client.PostAsJsonAsync("/api/Meta", new { COD_PLANEJAMENTO = planId, COD_INDICADOR = indicador.RowId, VLR_ATUAL = 10m, VLR_PLANEJADO = 20m, DAT_INICIO = DateTime.Today }));

        var goals = await Data(await client.GetAsync($"/api/Meta/Planejamento/{planId}"));
        Assert.Equal(20m, goals.EnumerateArray().Single().GetProperty("VLR_PLANEJADO").GetDecimal());

        // The PUT repeats the plan's dates and changes only its status, to CONCLUIDO.
        await Data(await client.PutAsJsonAsync($"/api/Planejamento/{planId}", new { RowId = planId, DAT_INICIAL = DateTime.Today, DAT_FINAL = DateTime.Today.AddMonths(6), COD_SITUACAO_PLANEJAMENTO = SituacaoPlanejamento.CONCLUIDO }));
        var closed = await Data(await client.GetAsync($"/api/Planejamento/{planId}"));
        Assert.Equal(SituacaoPlanejamento.CONCLUIDO, closed.GetProperty("COD_SITUACAO_PLANEJAMENTO").GetGuid());
    }
}
