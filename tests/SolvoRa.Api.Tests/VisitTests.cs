using System.Net;
using System.Net.Http.Json;
using System.Text.Json;

namespace SolvoRa.Api.Tests;

/// <summary>Visits (scheduling, month list, columns, month count report) and planning with goals.</summary>
public class VisitTests(ApiFactory factory) : IClassFixture<ApiFactory>
{
    private static async Task<JsonElement> Json(HttpResponseMessage answer) =>
        JsonDocument.Parse(await answer.Content.ReadAsStringAsync()).RootElement;

    [Fact]
    public async Task A_visit_needs_a_technician_link_and_the_month_views_answer_from_the_stored_visits()
    {
        var client = await factory.LoginAsync();
        var propriedade = Guid.NewGuid();
        client.DefaultRequestHeaders.Add("propriedade", propriedade.ToString());

        // No property-technician link: the visit is refused and nothing is stored.
        var create = await client.PostAsJsonAsync("/api/Visita", new { DAT_REFERENCIA = DateTime.Today, DAT_VISITA = DateTime.Today, COD_PROPRIEDADE = propriedade });
        Assert.Equal(HttpStatusCode.BadRequest, create.StatusCode);

        var month = await client.GetAsync($"/api/Visita/Mes/{DateTime.Today:yyyy-MM-dd}");
        Assert.Equal(HttpStatusCode.OK, month.StatusCode);
        Assert.Equal(0, (await Json(month)).GetProperty("data").GetArrayLength());

        var columns = await client.GetAsync($"/api/VisitaColuna/{Guid.NewGuid()}/{Guid.NewGuid()}");
        Assert.Equal(HttpStatusCode.OK, columns.StatusCode);
        Assert.Equal(0, (await Json(columns)).GetProperty("data").GetArrayLength());

        var report = await client.PostAsJsonAsync("/api/QtdeLancPorPeriodo/getMesesLancamentos", new { DAT_INICIAL = DateTime.Today.AddYears(-1), DAT_FINAL = DateTime.Today.AddDays(1) });
        Assert.Equal(HttpStatusCode.OK, report.StatusCode);
        Assert.Equal(0, (await Json(report)).GetProperty("data").GetArrayLength());
    }

    [Fact]
    public async Task A_plan_with_a_goal_is_created_listed_and_closed()
    {
        var client = await factory.LoginAsync();

        var plan = await client.PostAsJsonAsync("/api/Planejamento", new { DAT_INICIAL = DateTime.Today, DAT_FINAL = DateTime.Today.AddMonths(6) });
        Assert.Equal(HttpStatusCode.OK, plan.StatusCode);
        var planId = (await Json(plan)).GetProperty("data").GetGuid();

        var indicador = (await Json(await client.GetAsync("/api/Indicador"))).GetProperty("data")[0].GetProperty("RowId").GetGuid();
        var goal = await client.PostAsJsonAsync("/api/Meta", new { COD_PLANEJAMENTO = planId, COD_INDICADOR = indicador, VLR_ATUAL = 10m, VLR_PLANEJADO = 20m, DAT_INICIO = DateTime.Today });
        Assert.Equal(HttpStatusCode.OK, goal.StatusCode);

        var goals = (await Json(await client.GetAsync($"/api/Meta/Planejamento/{planId}"))).GetProperty("data");
        Assert.Equal(20m, goals[0].GetProperty("VLR_PLANEJADO").GetDecimal());

        var concluido = Guid.Parse("997559A2-CB2E-4EF0-B4BC-12C786EA967B");
        var close = await client.PutAsJsonAsync($"/api/Planejamento/{planId}", new { RowId = planId, DAT_INICIAL = DateTime.Today, DAT_FINAL = DateTime.Today.AddMonths(6), COD_SITUACAO_PLANEJAMENTO = concluido });
        Assert.Equal(HttpStatusCode.OK, close.StatusCode);

        var closed = (await Json(await client.GetAsync($"/api/Planejamento/{planId}"))).GetProperty("data");
        Assert.Equal(concluido, closed.GetProperty("COD_SITUACAO_PLANEJAMENTO").GetGuid());
    }
}
