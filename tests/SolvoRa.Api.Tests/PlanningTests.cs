/*
 * Drives the planning and FIP endpoints end to end. Each test gets a logged-in client from Farm,
 * seeds reference rows with factory.Seed, and then creates, changes, deletes and reads data
 * through the controllers. Farm logs in, makes one request so the tenant database exists, and
 * seeds a farm plus a technician link whose RowId goes in the "propriedade" header of every later
 * request. Data unwraps the "data" envelope and Find picks one row out of a list by RowId. The two
 * map-upload tests point ASPNETCORE_SyncBasePath at a fresh temporary folder, then clear the
 * variable and delete the folder in a finally block.
 */
using System.IO.Compression;
using System.Net;
using System.Net.Http.Json;
using System.Text.Json;
using SolvoRa.Infrastructure.Data.Contexts;
using FipArea = SolvoRa.Domain.Entities.Fip.FipArea;
using FipClassificacao = SolvoRa.Domain.Entities.Fip.FipClassificacao;
using FipGrupoRecomendacao = SolvoRa.Domain.Entities.Fip.FipGrupoRecomendacao;
using FipRecomendacao = SolvoRa.Domain.Entities.Fip.FipRecomendacao;
using FipStatusRecomendacao = SolvoRa.Domain.Entities.Fip.FipStatusRecomendacao;
using FipSubGrupoRecomendacao = SolvoRa.Domain.Entities.Fip.FipSubGrupoRecomendacao;
using Indicador = SolvoRa.Domain.Entities.Common.Indicador;
using Meta = SolvoRa.Domain.Entities.Planejamento.Meta;
using Planejamento = SolvoRa.Domain.Entities.Planejamento.Planejamento;
using PlanoAcaoStatus = SolvoRa.Domain.Entities.Planejamento.PlanoAcaoStatus;
using Propriedade = SolvoRa.Domain.Entities.Propriedade.Propriedade;
using PropriedadeTecnico = SolvoRa.Domain.Entities.Propriedade.PropriedadeTecnico;
using SituacaoPlanejamento = SolvoRa.Domain.Entities.Planejamento.SituacaoPlanejamento;
using TalhaoCultura = SolvoRa.Domain.Entities.Talhao.TalhaoCultura;

namespace SolvoRa.Api.Tests;

/// <summary>Planning (plans, goals, action plans) and FIP (areas, recommendations, polygons) through the controllers.</summary>
public class PlanningTests(ApiFactory factory) : IClassFixture<ApiFactory>
{
    /// <summary>
    /// Callers dispose the returned context with using, so they own it.
    /// </summary>
    private SolvoRaDbContext Db() => factory.Db();

    /// <summary>A logged-in client with a farm and its technician link (the "propriedade" header).</summary>
    private async Task<(HttpClient Client, Guid Farm)> Farm()
    {
        // Login and the request after it must come before the Seed calls below, which write into
        // the tenant database that request brings about.
        var client = await factory.LoginAsync();
        (await client.GetAsync("/api/TipoMensagem")).EnsureSuccessStatusCode(); // the tenant database now exists
        var propriedade = factory.Seed(new Propriedade { RowId = Guid.NewGuid(), NmImovel = "Sitio", Ativo = true });
        // The link carries no activity; it only ties the client to the farm.
        var tecnico = factory.Seed(new PropriedadeTecnico { RowId = Guid.NewGuid(), CodPropriedade = propriedade.RowId, Ativo = true });
        // The header holds the technician link's RowId. The tuple returns the property's RowId,
        // which tests send as COD_PROPRIEDADE.
        client.DefaultRequestHeaders.Add("propriedade", tecnico.RowId.ToString());
        return (client, propriedade.RowId);
    }

    /// <summary>
    /// A failed call fails the test with the response body as the message. Clone returns an element
    /// that stays valid on its own, independent of the JsonDocument, which is never disposed.
    /// </summary>
    private static async Task<JsonElement> Data(HttpResponseMessage answer)
    {
        var body = await answer.Content.ReadAsStringAsync();
        Assert.True(answer.IsSuccessStatusCode, body);
        return JsonDocument.Parse(body).RootElement.GetProperty("data").Clone();
    }

    /// <summary>
    /// Single throws if the row is missing or appears twice. A call whose result is ignored
    /// therefore still asserts that the row is listed exactly once.
    /// </summary>
    private static JsonElement Find(JsonElement list, Guid id) =>
        list.EnumerateArray().Single(e => e.GetProperty("RowId").GetGuid() == id);

    [Fact]
    public async Task Plan_goal_and_action_plan_are_listed_changed_and_read_back()
    {
        var (client, _) = await Farm();
        // The open situation is seeded under its fixed RowId constant before any plan is posted.
        factory.Seed(new SituacaoPlanejamento { RowId = SituacaoPlanejamento.ABERTO, DscSituacaoPlanejamento = "Aberto", Ativo = true });
        // NuIndicador 11 and the description "Produtividade" are expected to come back joined as
        // "11-Produtividade" in DSC_INDICADOR_META at the end.
        var indicador = factory.Seed(new Indicador { RowId = Guid.NewGuid(), NuIndicador = 11, DscIndicador = "Produtividade", NuMesPeriodo = 12, Ativo = true });
        var naoIniciado = factory.Seed(new PlanoAcaoStatus { RowId = Guid.NewGuid(), DscStatus = "Não iniciado", Ativo = true });
        var emAndamento = factory.Seed(new PlanoAcaoStatus { RowId = Guid.NewGuid(), DscStatus = "Em andamento", Ativo = true });

        // The farm's plans are listed though their situation is not loaded.
        var plano = (await Data(await client.PostAsJsonAsync("/api/Planejamento", new { DAT_INICIAL = "2026-01-01T00:00:00", DAT_FINAL = "2026-12-31T00:00:00", NU_AREA_CULTIVADA = 12.5 }))).GetGuid();
        Assert.Equal(12.5m, Find(await Data(await client.GetAsync("/api/Planejamento")), plano).GetProperty("NU_AREA_CULTIVADA").GetDecimal());

        // A change whose body RowId is not the route's saves nothing and is refused.
        var mistaken = await client.PutAsJsonAsync($"/api/Planejamento/{plano}", new { RowId = Guid.NewGuid(), DAT_FINAL = "2027-01-01T00:00:00" });
        Assert.Equal(HttpStatusCode.BadRequest, mistaken.StatusCode);

        // An action plan's status change is read back, with its goal's indicator.
        var meta = (await Data(await client.PostAsJsonAsync("/api/Meta", new { COD_PLANEJAMENTO = plano, COD_INDICADOR = indicador.RowId, VLR_ATUAL = 30, VLR_PLANEJADO = 45, DAT_INICIO = "2026-01-01T00:00:00" }))).GetGuid();
        // One body shape serves both create and update; only RowId and COD_STATUS vary between
        // calls.
        object Acao(Guid rowId, Guid status) => new { RowId = rowId, COD_META = meta, DSC_OQUE = "Curso", DSC_COMO = "Aulas", DSC_LOCAL = "Sede", NM_RESPONSAVEL = "Ana", DSC_OBSERVACAO = "", COD_STATUS = status };
        // Create sends Guid.Empty as RowId, and from then on the id returned by the server is
        // used.
        var acao = (await Data(await client.PostAsJsonAsync("/api/PlanoAcao", Acao(Guid.Empty, naoIniciado.RowId)))).GetGuid();
        // Here the body's RowId equals the route id, which is the case the refused PUT above
        // broke.
        await Data(await client.PutAsJsonAsync($"/api/PlanoAcao/{acao}", Acao(acao, emAndamento.RowId)));
        var lida = await Data(await client.GetAsync($"/api/PlanoAcao/{acao}"));
        Assert.Equal(emAndamento.RowId, lida.GetProperty("COD_STATUS").GetGuid());
        // The indicator's number and description are joined by a hyphen, so 11 and "Produtividade"
        // give "11-Produtividade".
        Assert.Equal("11-Produtividade", lida.GetProperty("DSC_INDICADOR_META").GetString());
    }

    [Fact]
    public async Task A_deleted_goal_is_no_longer_listed_with_its_plan()
    {
        var (client, farm) = await Farm();
        var indicador = factory.Seed(new Indicador { RowId = Guid.NewGuid(), DscIndicador = "Produtividade", NuMesPeriodo = 12, Ativo = true });
        var plano = factory.Seed(new Planejamento { RowId = Guid.NewGuid(), CodPropriedade = farm, Ativo = true });
        // A local factory, so both goals share the plan, indicator and planned value 45 and differ
        // only in RowId.
        Meta Goal() => new() { RowId = Guid.NewGuid(), CodPlanejamento = plano.RowId, CodIndicador = indicador.RowId, VlrPlanejado = 45, Ativo = true };
        var (mantida, apagada) = (Goal(), Goal());
        // Both goals are seeded in a single call.
        factory.Seed(mantida, apagada);
        // Deletion goes through the controller. Single below then requires the plan's goal listing
        // to hold exactly the goal that was kept.
        await Data(await client.DeleteAsync($"/api/Meta/{apagada.RowId}"));
        var metas = await Data(await client.GetAsync($"/api/Meta/Planejamento/{plano.RowId}"));
        Assert.Equal(mantida.RowId, metas.EnumerateArray().Single().GetProperty("RowId").GetGuid());
    }

    [Fact]
    public async Task Overdue_plans_of_one_crop_are_listed_and_closed()
    {
        var (client, farm) = await Farm();
        // Both the open and the closed situation are seeded under their fixed RowIds, so the
        // listing can move plans from one to the other.
        factory.Seed(new SituacaoPlanejamento { RowId = SituacaoPlanejamento.ABERTO, DscSituacaoPlanejamento = "Aberto", Ativo = true },
            new SituacaoPlanejamento { RowId = SituacaoPlanejamento.ENCERRADO, DscSituacaoPlanejamento = "Encerrado", Ativo = true });
        var cultura = factory.Seed(new TalhaoCultura { RowId = Guid.NewGuid(), Ativo = true });
        // Each plan is open, belongs to the same crop and has a final date in the past.
        Planejamento Plan() => new() { RowId = Guid.NewGuid(), CodPropriedade = farm, CodTalhaoCultura = cultura.RowId, CodSituacaoPlanejamento = SituacaoPlanejamento.ABERTO, DatInicial = new DateTime(2024, 1, 1), DatFinal = new DateTime(2024, 12, 31), Ativo = true };
        factory.Seed(Plan(), Plan());
        // Only a GET is issued. The listing itself is expected to close the overdue plans.
        var planos = await Data(await client.GetAsync("/api/Planejamento"));
        // Exactly two closed plans are expected on this fresh farm: the two seeded here.
        Assert.Equal(2, planos.EnumerateArray().Count(p => p.GetProperty("COD_SITUACAO_PLANEJAMENTO").GetGuid() == SituacaoPlanejamento.ENCERRADO));
    }

    [Fact]
    public async Task Fip_recommendation_and_polygons_are_saved_moved_and_read_back()
    {
        var (client, farm) = await Farm();
        var classificacao = factory.Seed(new FipClassificacao { RowId = Guid.NewGuid(), DscClassificacao = "APP", Ativo = true });
        // Statuses and subgroups carry integer codes 1 and 2 next to their RowIds. The save
        // request below refers to them by code, and the read-back returns RowIds.
        var pendente = factory.Seed(new FipStatusRecomendacao { RowId = Guid.NewGuid(), CodFipStatusRecomendacao = 1, DscStatus = "Pendente", Ativo = true });
        var concluida = factory.Seed(new FipStatusRecomendacao { RowId = Guid.NewGuid(), CodFipStatusRecomendacao = 2, DscStatus = "Concluída", Ativo = true });
        var grupo = factory.Seed(new FipGrupoRecomendacao { RowId = Guid.NewGuid(), NmGrupo = "Recomposição", Ativo = true });
        var cercamento = factory.Seed(new FipSubGrupoRecomendacao { RowId = Guid.NewGuid(), CodFipSubGrupoRecomendacao = 1, CodFipGrupoRecomendacao = grupo.RowId, Ativo = true });
        var plantio = factory.Seed(new FipSubGrupoRecomendacao { RowId = Guid.NewGuid(), CodFipSubGrupoRecomendacao = 2, CodFipGrupoRecomendacao = grupo.RowId, Ativo = true });
        // Posts an area under the seeded classification and returns its new RowId.
        async Task<Guid> Area(string nome) => (await Data(await client.PostAsJsonAsync("/api/FipArea", new { COD_CLASSIFICACAO = classificacao.RowId, COD_TIPO_AREA = 1, NM_AREA = nome, NU_AREA = 2 }))).GetGuid();
        // The first area later gets code 501. The second one first holds the recommendation and
        // later receives the polygon and the KML.
        var area = await Area("APP do córrego");
        var outra = await Area("Reserva");

        // The recommendation is saved under its area's code (the one the central server gave it), its new status and subgroup read back.
        using (var db = Db()) { db.Find<FipArea>(area)!.CodFipArea = 501; db.SaveChanges(); }
        // The recommendation is seeded under the other area. The save names area code 501, just
        // written onto the first area, so the read-back must show the first area's RowId. Code 101
        // in the body matches CodFipRecomendacao.
        var recomendacao = factory.Seed(new FipRecomendacao { RowId = Guid.NewGuid(), CodFipRecomendacao = 101, CodFipArea = outra, DscRecomendacao = "Cercar", CodFipStatusRecomendacao = pendente.RowId, CodFipSubGrupoRecomendacao = cercamento.RowId, Ativo = true });
        // COD_STATUS 2 and COD_SUBGRUPO_RECOMENDACAO 2 are expected to resolve to the "Concluída"
        // status and the second subgroup through their integer codes.
        await Data(await client.PostAsJsonAsync($"/api/FipRecomendacao/Save/{recomendacao.RowId}", new { COD_RECOMENDACAO = 101, COD_AREA = 501, COD_STATUS = 2, DSC_RECOMENDACAO = "Cercar a APP", COD_SUBGRUPO_RECOMENDACAO = 2, DAT_RECOMENDACAO = "2026-03-01T00:00:00" }));
        var salva = await Data(await client.GetAsync($"/api/FipRecomendacao/{recomendacao.RowId}"));
        // Comparing one tuple checks all three code-to-RowId translations in a single assertion.
        Assert.Equal((area, concluida.RowId, plantio.RowId), (salva.GetProperty("COD_AREA").GetGuid(), salva.GetProperty("COD_STATUS").GetGuid(), salva.GetProperty("COD_SUBGRUPO_RECOMENDACAO").GetGuid()));

        // A polygon is created, moved to the other area and its history listed.
        var poligono = (await Data(await client.PostAsJsonAsync("/api/FipPoligono", new { COD_PROPRIEDADE = farm, COD_FIP_AREA = area, FEATURE_JSON = "{}" }))).GetProperty("RowId").GetGuid();
        await Data(await client.PutAsJsonAsync($"/api/FipPoligono/{poligono}", new { COD_PROPRIEDADE = farm, COD_FIP_AREA = outra }));
        Assert.Equal(outra, (await Data(await client.GetAsync($"/api/FipPoligono/{poligono}"))).GetProperty("COD_FIP_AREA").GetGuid());
        // The history listing is expected to hold two entries after the create and the update.
        Assert.Equal(2, (await Data(await client.GetAsync("/api/FipHisPoligono"))).GetArrayLength());

        // Once the area's polygon is deleted, its KML makes a new polygon that is listed.
        await Data(await client.DeleteAsync($"/api/FipPoligono/{poligono}"));
        // The variable is set before the upload so the request runs with this folder as its base
        // path.
        var pasta = Directory.CreateTempSubdirectory("solvora-fip").FullName;
        Environment.SetEnvironmentVariable("ASPNETCORE_SyncBasePath", pasta);
        try
        {
            // The multipart part is named "file" and has a .kml file name. The polygon's ring ends
            // on the same point it starts from.
            using var arquivo = new MultipartFormDataContent { { new StringContent("<kml><Placemark><Polygon><coordinates>-40.3,-20.3 -40.31,-20.3 -40.3,-20.3</coordinates></Polygon></Placemark></kml>"), "file", "area.kml" } };
            // The route carries the farm and the target area. The data returned is the new
            // polygon's RowId.
            var kml = (await Data(await client.PostAsync($"/api/FipPoligono/ArquivoMapas/{farm}/{outra}", arquivo))).GetGuid();
            // The upload must create a new polygon, not bring back the deleted one's id.
            Assert.NotEqual(poligono, kml);
            Find(await Data(await client.GetAsync("/api/FipPoligono")), kml);
        }
        finally
        {
            // Clearing this in finally keeps later tests in the same process from inheriting the
            // path, even when an assertion above throws.
            Environment.SetEnvironmentVariable("ASPNETCORE_SyncBasePath", null);
            Directory.Delete(pasta, true);
        }
    }

    [Fact]
    public async Task A_kmz_of_several_polygons_is_taken_for_an_area_whose_polygon_was_deleted()
    {
        var (client, farm) = await Farm();
        var classificacao = factory.Seed(new FipClassificacao { RowId = Guid.NewGuid(), DscClassificacao = "APP", Ativo = true });
        var area = (await Data(await client.PostAsJsonAsync("/api/FipArea", new { COD_CLASSIFICACAO = classificacao.RowId, COD_TIPO_AREA = 1, NM_AREA = "Nascente", NU_AREA = 1 }))).GetGuid();
        var poligono = (await Data(await client.PostAsJsonAsync("/api/FipPoligono", new { COD_PROPRIEDADE = farm, COD_FIP_AREA = area, FEATURE_JSON = "{}" }))).GetProperty("RowId").GetGuid();
        // Creating and then deleting a polygon leaves the area in the state the test name
        // describes.
        await Data(await client.DeleteAsync($"/api/FipPoligono/{poligono}"));

        // A KMZ with two KML files: two polygons for the area.
        using var kmz = new MemoryStream();
        // leaveOpen true keeps the MemoryStream usable after the archive is disposed. Disposing
        // the archive writes the zip's central directory, so ToArray must only run after this
        // block ends.
        using (var zip = new ZipArchive(kmz, ZipArchiveMode.Create, true))
            foreach (var nome in new[] { "a.kml", "b.kml" })
                using (var escrita = new StreamWriter(zip.CreateEntry(nome).Open())) escrita.Write("<kml><Placemark><Polygon><coordinates>-40.3,-20.3 -40.31,-20.3 -40.3,-20.3</coordinates></Polygon></Placemark></kml>");
        // A fresh temporary folder is set as the base path before the upload and removed in the
        // finally block below.
        var pasta = Directory.CreateTempSubdirectory("solvora-fip").FullName;
        Environment.SetEnvironmentVariable("ASPNETCORE_SyncBasePath", pasta);
        try
        {
            // The raw zip bytes are sent under the part name "file" with a .kmz file name.
            using var arquivo = new MultipartFormDataContent { { new ByteArrayContent(kmz.ToArray()), "file", "area.kmz" } };
            // Two polygons are expected, but only one RowId comes back, and the test checks that
            // this one is listed.
            var kml = (await Data(await client.PostAsync($"/api/FipPoligono/ArquivoMapas/{farm}/{area}", arquivo))).GetGuid();
            Find(await Data(await client.GetAsync("/api/FipPoligono")), kml);
        }
        finally
        {
            Environment.SetEnvironmentVariable("ASPNETCORE_SyncBasePath", null);
            Directory.Delete(pasta, true);
        }
    }
}
