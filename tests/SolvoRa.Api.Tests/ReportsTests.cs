/*
 * Integration tests drive the API through an HttpClient from the shared ApiFactory fixture. Each
 * test logs in and calls /api/TipoMensagem so the tenant database exists before anything is
 * seeded. It then writes entities straight to the database with factory.Seed and reads report or
 * inventory routes back. Data unwraps the "data" member of a response after asserting success.
 * Inventory is the shared setup of the three inventory tests and leaves a "propriedade" header on
 * the client it returns. The last test swaps the repository for a proxy that records SQL
 * parameters and calls the report service from a DI scope.
 */
using System.Net.Http.Json;
using System.Reflection;
using System.Text.Json;
using Microsoft.AspNetCore.TestHost;
using Microsoft.Data.SqlClient;
using Microsoft.Extensions.DependencyInjection;
using SolvoRa.Application.Dtos.Relatorios;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using Atividade = SolvoRa.Domain.Entities.Atividade.Atividade;
using Coluna = SolvoRa.Domain.Entities.Common.Coluna;
using Cultura = SolvoRa.Domain.Entities.Common.Cultura;
using Item = SolvoRa.Domain.Entities.Common.Item;
using Projeto = SolvoRa.Domain.Entities.Common.Projeto;
using Propriedade = SolvoRa.Domain.Entities.Propriedade.Propriedade;
using PropriedadeTecnico = SolvoRa.Domain.Entities.Propriedade.PropriedadeTecnico;
using Regional = SolvoRa.Domain.Entities.Endereco.Regional;
using Safra = SolvoRa.Domain.Entities.Common.Safra;
using Talhao = SolvoRa.Domain.Entities.Talhao.Talhao;
using TalhaoCultura = SolvoRa.Domain.Entities.Talhao.TalhaoCultura;
using Usuario = SolvoRa.Domain.Entities.Usuario.Usuario;

namespace SolvoRa.Api.Tests;

/// <summary>The resource inventory (IR: IrColuna, IrObservacao) through the controllers.</summary>
public class ReportsTests(ApiFactory factory) : IClassFixture<ApiFactory>
{
    /// <summary>
    /// The body is read before the status check so a failed call shows the server's answer as the
    /// assertion message; Clone detaches the "data" element from the parsed document so the caller
    /// can keep using it.
    /// </summary>
    private static async Task<JsonElement> Data(HttpResponseMessage answer)
    {
        var body = await answer.Content.ReadAsStringAsync();
        Assert.True(answer.IsSuccessStatusCode, body);
        return JsonDocument.Parse(body).RootElement.GetProperty("data").Clone();
    }

    /// <summary>A farm linked to the technician with a project and activity, an item with its QUANTIDADE and VALOR
    /// columns; records the item (2, "150000.5") and answers its columns as read back.</summary>
    private async Task<(HttpClient Client, JsonElement Colunas)> Inventory()
    {
        var client = await factory.LoginAsync();
        (await client.GetAsync("/api/TipoMensagem")).EnsureSuccessStatusCode(); // the tenant database now exists
        Guid tecnico;
        // The technician is found by the username "tecnico" and must already exist, since Single
        // throws on zero or several matches.
        using (var db = factory.Db()) tecnico = db.Set<Usuario>().Single(u => u.Username == "tecnico").RowId;
        var propriedade = factory.Seed(new Propriedade { RowId = Guid.NewGuid(), Ativo = true }).RowId;
        var projeto = factory.Seed(new Projeto { RowId = Guid.NewGuid(), NmProjeto = "ATeG", Ativo = true }).RowId;
        var atividade = factory.Seed(new Atividade { RowId = Guid.NewGuid(), NmAtividade = "Cafeicultura", Ativo = true }).RowId;
        // The technician link ties property, project, activity and user together; its RowId, not
        // the property's, is what the header and the list query below use.
        var link = factory.Seed(new PropriedadeTecnico { RowId = Guid.NewGuid(), CodPropriedade = propriedade, CodProjeto = projeto, CodAtividade = atividade, CodUsuarioTecnico = tecnico, Ativo = true }).RowId;
        var item = factory.Seed(new Item { RowId = Guid.NewGuid(), NmItem = "Trator", Ativo = true }).RowId;
        var quantidade = factory.Seed(new Coluna { RowId = Guid.NewGuid(), NomColuna = "Quantidade", CoColuna = "QUANTIDADE", Ativo = true }).RowId;
        var valor = factory.Seed(new Coluna { RowId = Guid.NewGuid(), NomColuna = "Valor", CoColuna = "VALOR", Ativo = true }).RowId;
        // Every later request from this client sends the link id in the "propriedade" header; the
        // third test reads it back from here.
        client.DefaultRequestHeaders.Add("propriedade", link.ToString());

        // COLUNAS is keyed by column code, each entry naming its catalog column and a value;
        // QUANTIDADE goes as the number 2 and VALOR as the string "150000.5".
        await Data(await client.PostAsJsonAsync("/api/IrColuna", new
        {
            COD_ATIVIDADE = atividade, COD_ITEM = item, COD_PROJETO = projeto, COD_PROPRIEDADE = propriedade,
            COLUNAS = new { QUANTIDADE = new { COD_COLUNA = quantidade, Value = 2 }, VALOR = new { COD_COLUNA = valor, Value = "150000.5" } }
        }));
        // The list is filtered by the link id and the item; Assert.Single requires exactly one
        // inventory row, and its COLUNAS object is what every caller inspects.
        var list = await Data(await client.GetAsync($"/api/IrColuna?codPropriedade={link}&codItem={item}"));
        return (client, Assert.Single(list.EnumerateArray()).GetProperty("COLUNAS"));
    }

    [Fact]
    public async Task Inventory_value_keeps_its_decimal_point_and_a_column_is_read_by_id()
    {
        var (client, colunas) = await Inventory();
        // Under pt-BR a point is a thousands separator, so a culture-bound parse of "150000.5"
        // would give 1500005; the expected 150000.5 shows the value kept its decimal point.
        Assert.Equal(150000.5m, colunas.GetProperty("VALOR").GetProperty("Value").GetDecimal()); // pt-BR request culture

        var quantidade = colunas.GetProperty("QUANTIDADE");
        // The RowId inside a COLUNAS entry is the stored inventory column row, so fetching it by
        // id returns a flat record whose NUM_VALOR and COD_COLUNA must match what was posted (2
        // and the QUANTIDADE catalog column).
        var coluna = await Data(await client.GetAsync($"/api/IrColuna/{quantidade.GetProperty("RowId").GetGuid()}"));
        Assert.Equal((2m, quantidade.GetProperty("COD_COLUNA").GetGuid()), (coluna.GetProperty("NUM_VALOR").GetDecimal(), coluna.GetProperty("COD_COLUNA").GetGuid()));
    }

    [Fact]
    public async Task Inventory_note_is_saved_for_the_test_user_and_listed_by_column()
    {
        var (client, colunas) = await Inventory();
        // The note is attached to the stored VALOR row by its RowId, not to the catalog column id.
        var valor = colunas.GetProperty("VALOR").GetProperty("RowId").GetGuid();

        await Data(await client.PostAsJsonAsync("/api/IrObservacao", new { COD_IR_COLUNA = valor, DSC_OBSERVACAO = "Valor conforme nota fiscal" }));
        var notas = await Data(await client.GetAsync($"/api/IrObservacao/coluna/{valor}"));
        Assert.Equal("Valor conforme nota fiscal", Assert.Single(notas.EnumerateArray()).GetProperty("DSC_OBSERVACAO").GetString());
    }

    [Fact]
    public async Task Inventory_column_sent_again_without_its_id_is_still_listed()
    {
        var (client, colunas) = await Inventory();
        // Reading the QUANTIDADE row by id yields its parent inventory id (COD_IR) and item, which
        // the PUT below needs.
        var quantidade = await Data(await client.GetAsync($"/api/IrColuna/{colunas.GetProperty("QUANTIDADE").GetProperty("RowId").GetGuid()}"));
        var (ir, item) = (quantidade.GetProperty("COD_IR").GetGuid(), quantidade.GetProperty("COD_ITEM").GetGuid());

        // The update goes to the parent id and resends QUANTIDADE with only its catalog column and
        // the new value 5, leaving out the stored row's RowId; the list must still show one row,
        // now holding 5 instead of 2.
        await Data(await client.PutAsJsonAsync($"/api/IrColuna/{ir}", new
        {
            RowId = ir, COD_IR = ir, COD_ITEM = item, COD_PROPRIEDADE = quantidade.GetProperty("COD_PROPRIEDADE").GetGuid(),
            COLUNAS = new { QUANTIDADE = new { COD_COLUNA = quantidade.GetProperty("COD_COLUNA").GetGuid(), Value = 5 } }
        }));
        // The property filter reuses the header value Inventory set, the same link id it listed
        // with.
        var list = await Data(await client.GetAsync($"/api/IrColuna?codPropriedade={client.DefaultRequestHeaders.GetValues("propriedade").Single()}&codItem={item}"));
        Assert.Equal(5m, Assert.Single(list.EnumerateArray()).GetProperty("COLUNAS").GetProperty("QUANTIDADE").GetProperty("Value").GetDecimal());
    }

    [Fact]
    public async Task Annual_crop_report_names_the_crop()
    {
        var client = await factory.LoginAsync();
        (await client.GetAsync("/api/TipoMensagem")).EnsureSuccessStatusCode(); // the tenant database now exists
        var atividade = new Atividade { RowId = Guid.NewGuid(), NmAtividade = "Agricultura Anual", Ativo = true };
        var regional = new Regional { RowId = Guid.NewGuid(), SiglaUf = "ES", NmUf = "Espírito Santo", Ativo = true };
        var milho = new Cultura { RowId = Guid.NewGuid(), NmCultura = "Milho", Ativo = true };
        var safra = new Safra { RowId = Guid.NewGuid(), CodAtividade = atividade.RowId, CodRegional = regional.RowId, CodCultura = milho.RowId, DscSafra = "Milho 2025/2026", NmCultura = "Milho", Ativo = true };
        // No CodTalhao is set on this planting; it is tied to the crop only through CodCultura and
        // CodSafra.
        var plantio = new TalhaoCultura { RowId = Guid.NewGuid(), CodCultura = milho.RowId, CodSafra = safra.RowId, OrdemCultura = 1, StatusCultura = SolvoRa.Domain.Enumerators.GardatixStatusCulturaEnum.ABERTA, Ativo = true };
        factory.Seed(atividade, regional, milho, safra, plantio);

        var rows = await Data(await client.GetAsync("/api/TalhaoCultura/AgriculturaAnual/Culturas"));
        // Picking the row by the new crop's id lets the assertion ignore any other rows the route
        // returns; Single still fails if that crop appears twice.
        Assert.Equal("Milho", rows.EnumerateArray().Single(r => r.GetProperty("COD_CULTURA").GetGuid() == milho.RowId).GetProperty("NM_CULTURA").GetString());
    }

    [Fact]
    public async Task Area_use_report_lists_only_the_fields_of_the_property_asked_for()
    {
        var client = await factory.LoginAsync();
        (await client.GetAsync("/api/TipoMensagem")).EnsureSuccessStatusCode(); // the tenant database now exists
        var atividade = new Atividade { RowId = Guid.NewGuid(), NmAtividade = "Agricultura Anual", Ativo = true };
        var regional = new Regional { RowId = Guid.NewGuid(), SiglaUf = "ES", NmUf = "Espírito Santo", Ativo = true };
        var milho = new Cultura { RowId = Guid.NewGuid(), NmCultura = "Milho", Ativo = true };
        // The safra runs from 2025-09-01 to 2026-08-31, and each planting below runs from
        // 2025-10-01 to 2026-02-01, inside that range.
        var safra = new Safra { RowId = Guid.NewGuid(), CodAtividade = atividade.RowId, CodRegional = regional.RowId, CodCultura = milho.RowId, DscSafra = "Milho 2025/2026", NmCultura = "Milho", DatInicial = new DateTime(2025, 9, 1), DatFinal = new DateTime(2026, 8, 31), Ativo = true };
        // Two properties with one field each, both planted with the same crop and safra, so only
        // the property filter tells their fields apart.
        var (sitio, fazenda) = (new Propriedade { RowId = Guid.NewGuid(), Ativo = true }, new Propriedade { RowId = Guid.NewGuid(), Ativo = true });
        var (talhao, outro) = (new Talhao { RowId = Guid.NewGuid(), CodPropriedade = sitio.RowId, NmTalhao = "Talhão 1", DscObservacao = "", Ativo = true },
                               new Talhao { RowId = Guid.NewGuid(), CodPropriedade = fazenda.RowId, NmTalhao = "Talhão da fazenda", DscObservacao = "", Ativo = true });
        TalhaoCultura Plantio(Talhao t) => new() { RowId = Guid.NewGuid(), CodTalhao = t.RowId, CodCultura = milho.RowId, CodSafra = safra.RowId, OrdemCultura = 1, DatAtivacao = new DateTime(2025, 10, 1), DatInativacao = new DateTime(2026, 2, 1), Ativo = true };
        factory.Seed(atividade, regional, milho, safra, sitio, fazenda, talhao, outro, Plantio(talhao), Plantio(outro));

        // codTalhao is sent empty, so the filters in play are the safra and the sitio property.
        var answer = await client.GetAsync($"/api/RelatorioUsoAreas?codSafra={safra.RowId}&codPropriedade={sitio.RowId}&codTalhao=");
        // This route's body is read as a bare JSON array, with no "data" wrapper and no status
        // check.
        var rows = JsonDocument.Parse(await answer.Content.ReadAsStringAsync()).RootElement;
        // Exactly one row is expected, and it must be the sitio's field; the fazenda's field must
        // be left out.
        Assert.Equal(talhao.RowId, Assert.Single(rows.EnumerateArray()).GetProperty("COD_TALHAO").GetGuid());
    }

    /// <summary>Stands in for the reports' repository: keeps the parameters of each raw query (SQL Server text the
    /// SQLite stand-in can't run) and answers no rows.</summary>
    public class ParametrosDasConsultas : DispatchProxy
    {
        /// <summary>
        /// Holds one entry per raw query in call order, each the parameter array the service
        /// passed.
        /// </summary>
        public List<SqlParameter[]> Enviados { get; } = [];

        protected override object? Invoke(MethodInfo? metodo, object?[]? args)
        {
            // Only RawSqlQueryAsync is answered; any other repository member throws
            // NotSupportedException with its name, so the test fails if the service calls one.
            if (metodo?.Name != nameof(IRepository<Propriedade>.RawSqlQueryAsync)) throw new NotSupportedException(metodo?.Name);
            Enviados.Add((SqlParameter[])args![1]!);
            // The method returns Task<T>; T is created through its parameterless constructor, so
            // it must have one.
            var linhas = Activator.CreateInstance(metodo.ReturnType.GetGenericArguments()[0])!;
            // Task.FromResult<T> is built by reflection because T is only known at run time.
            return typeof(Task).GetMethod(nameof(Task.FromResult))!.MakeGenericMethod(linhas.GetType()).Invoke(null, [linhas]);
        }
    }

    [Fact]
    public async Task Covering_diagnosis_and_abortion_listings_without_an_end_date_are_open_at_the_top()
    {
        // Create yields an IRepository<Propriedade> whose every call lands in
        // ParametrosDasConsultas.Invoke.
        var repositorio = DispatchProxy.Create<IRepository<Propriedade>, ParametrosDasConsultas>();
        // The host keeps the factory's settings but registers the proxy as a singleton, so the
        // service resolved below receives it.
        using var app = factory.WithWebHostBuilder(b => b.ConfigureTestServices(s => s.AddSingleton(repositorio)));
        using var scope = app.Services.CreateScope();
        var relatorios = scope.ServiceProvider.GetRequiredService<IRelatoriosService>();

        // Each listing gets an empty filter, so none of them has an end date.
        await relatorios.AnimaisCobertosPorPeriodo(new FilterPeriodoBaseDto());
        await relatorios.AnimaisDiagnosticadosPorPeriodo(new FilterPeriodoBaseDto());
        await relatorios.ListagemAbortos(new FilterPeriodoBaseDto());

        var enviados = ((ParametrosDasConsultas)(object)repositorio).Enviados;
        // Exactly three raw queries are expected, one per listing.
        Assert.Equal(3, enviados.Count);
        foreach (var parametros in enviados)
            Assert.Equal(DateTime.MaxValue.Date, (DateTime)parametros.Single(p => p.ParameterName == "@DATA_FINAL").Value);
    }
}
