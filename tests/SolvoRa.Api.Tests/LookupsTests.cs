/*
 * Exercises the message-centre, data-quality, form and lookup endpoints end to end with an HTTP
 * client from the shared ApiFactory fixture. Each test logs in through Client, which also makes
 * one request so the tenant database exists before any row is inserted. Rows are then put straight
 * into the database with factory.Seed and read back through the controllers. Data unwraps every
 * response: a non-success status fails the test with the body as the message, and otherwise it
 * returns a copy of the top-level "data" property. Because one fixture serves the whole class,
 * most checks pick their own rows by RowId or match names inside whole lists.
 */
using System.Net.Http.Json;
using System.Text.Json;
using SolvoRa.Infrastructure.Data.Contexts;
using Atividade = SolvoRa.Domain.Entities.Atividade.Atividade;
using AtividadeIndicador = SolvoRa.Domain.Entities.Atividade.AtividadeIndicador;
using CmsDestinatario = SolvoRa.Domain.Entities.CentralMensagens.CmsDestinatario;
using CmsGrupoMensagem = SolvoRa.Domain.Entities.CentralMensagens.CmsGrupoMensagem;
using CmsMensagem = SolvoRa.Domain.Entities.CentralMensagens.CmsMensagem;
using CmsTipoMensagem = SolvoRa.Domain.Entities.CentralMensagens.CmsTipoMensagem;
using Coluna = SolvoRa.Domain.Entities.Common.Coluna;
using Conversao = SolvoRa.Domain.Entities.Common.Conversao;
using Formulario = SolvoRa.Domain.Entities.Formulario.Formulario;
using GrupoProdutos = SolvoRa.Domain.Entities.Produtos.GrupoProdutos;
using Indicador = SolvoRa.Domain.Entities.Common.Indicador;
using Item = SolvoRa.Domain.Entities.Common.Item;
using PrincipioAtivo = SolvoRa.Domain.Entities.Produtos.PrincipioAtivo;
using Propriedade = SolvoRa.Domain.Entities.Propriedade.Propriedade;
using PropriedadeTecnico = SolvoRa.Domain.Entities.Propriedade.PropriedadeTecnico;
using UnidadeMedida = SolvoRa.Domain.Entities.Common.UnidadeMedida;
using Usuario = SolvoRa.Domain.Entities.Usuario.Usuario;
using Visita = SolvoRa.Domain.Entities.Common.Visita;
using VisitaColuna = SolvoRa.Domain.Entities.Common.VisitaColuna;
using VisitaObservacao = SolvoRa.Domain.Entities.Common.VisitaObservacao;

namespace SolvoRa.Api.Tests;

/// <summary>Message centre and data quality (job 19), forms (job 20) and lookups (job 21) through the controllers.</summary>
public class LookupsTests(ApiFactory factory) : IClassFixture<ApiFactory>
{
    /// <summary>
    /// The form test disposes what this returns with a using declaration, so the caller owns the
    /// context it gets.
    /// </summary>
    private SolvoRaDbContext Db() => factory.Db();

    /// <summary>
    /// Seeding is only safe after this returns. The tests call factory.Seed only after awaiting
    /// Client, so their rows land in the tenant database that the request below brings about.
    /// </summary>
    private async Task<HttpClient> Client()
    {
        var client = await factory.LoginAsync();
        (await client.GetAsync("/api/TipoMensagem")).EnsureSuccessStatusCode(); // the tenant database now exists
        return client;
    }

    /// <summary>
    /// Passing the body as the assertion message puts the server's error text in the test output
    /// when a call fails. Clone returns an element that does not depend on the parsed JsonDocument,
    /// which is never disposed here. A success body without a "data" property makes GetProperty
    /// throw.
    /// </summary>
    private static async Task<JsonElement> Data(HttpResponseMessage answer)
    {
        var body = await answer.Content.ReadAsStringAsync();
        Assert.True(answer.IsSuccessStatusCode, body);
        return JsonDocument.Parse(body).RootElement.GetProperty("data").Clone();
    }

    /// <summary>
    /// Returns a random integer from 1000 up to but not including 1000000. It is used for the
    /// integer codes of seeded rows so that rows from different tests sharing the fixture database
    /// are unlikely to collide. Collisions are not prevented.
    /// </summary>
    private static int Code() => Random.Shared.Next(1000, 1000000);

    // job 19
    [Fact]
    public async Task Visit_column_warning_names_its_property_and_data_quality_without_rules_is_empty()
    {
        var client = await Client();
        // Builds the chain property, visit, column and item, then a visit column linking them. A
        // message points at that visit column, and a recipient row ties the message to a user. The
        // assertion below expects the property's name to be reached from the message through the
        // visit column.
        var propriedade = factory.Seed(new Propriedade { RowId = Guid.NewGuid(), NmImovel = "Sítio Boa Vista", Ativo = true });
        var visita = factory.Seed(new Visita { RowId = Guid.NewGuid(), CodPropriedade = propriedade.RowId, CoVisitaRezolve = "", CoStatusAprovacaoRezolve = "", DscTecnica = "", DscGerencial = "", Turno = "", DscObservacao = "", Ativo = true });
        var coluna = factory.Seed(new Coluna { RowId = Guid.NewGuid(), NomColuna = "Quantidade", CoColuna = "QUANTIDADE", Ativo = true });
        var item = factory.Seed(new Item { RowId = Guid.NewGuid(), NmItem = "Café", Ativo = true });
        var vc = factory.Seed(new VisitaColuna { RowId = Guid.NewGuid(), CodVisita = visita.RowId, CodColuna = coluna.RowId, CodItem = item.RowId, CodPropriedade = propriedade.RowId, DscValor = "", Ativo = true });
        var grupo = factory.Seed(new CmsGrupoMensagem { RowId = Guid.NewGuid(), DscCmsGrupoMensagem = "Análise", Icone = "", BaseUrl = "/", CssClass = "", RedirectText = "", Visible = true, Ativo = true });
        var tipo = factory.Seed(new CmsTipoMensagem { RowId = Guid.NewGuid(), DscTipoMensagem = "Inconsistência", CssClass = "", Ativo = true });
        // The random code keeps this user's integer code apart from users seeded by other tests in
        // the same database.
        var usuario = factory.Seed(new Usuario { RowId = Guid.NewGuid(), CodUsuario = Code(), Username = "destino", Ativo = true });
        var mensagem = factory.Seed(new CmsMensagem { RowId = Guid.NewGuid(), CodCmsGrupoMensagem = grupo.RowId, CodCmsTipoMensagem = tipo.RowId, CodVisitaColuna = vc.RowId, DscTitulo = "Café", DscConteudo = "fora da faixa", DscRemetente = "", Icone = "", Link = "", Ativo = true });
        var destinatario = factory.Seed(new CmsDestinatario { RowId = Guid.NewGuid(), CodCmsMensagem = mensagem.RowId, CodUsuarioDestinatario = usuario.RowId, DatEnvio = DateTimeOffset.Now, Ativo = true });

        // Single fails if the recipient is missing from the list or listed more than once, so the
        // listing must return exactly one row for this recipient.
        var aviso = (await Data(await client.GetAsync("/api/CmsDestinatario"))).EnumerateArray().Single(d => d.GetProperty("RowId").GetGuid() == destinatario.RowId);
        // The property's name is expected nested under the message as CMS_MENSAGEM.NM_IMOVEL.
        Assert.Equal("Sítio Boa Vista", aviso.GetProperty("CMS_MENSAGEM").GetProperty("NM_IMOVEL").GetString());

        // No data-quality rule is seeded here, so the inconsistency listing must come back as a
        // successful, empty array.
        Assert.Empty((await Data(await client.GetAsync("/api/DqRegra/Inconsistencias"))).EnumerateArray());
    }

    [Fact]
    public async Task A_value_is_saved_while_a_warning_on_a_visit_note_without_a_value_is_open()
    {
        var client = await Client();
        var propriedade = factory.Seed(new Propriedade { RowId = Guid.NewGuid(), NmImovel = "Sítio Alegre", Ativo = true });
        var visita = factory.Seed(new Visita { RowId = Guid.NewGuid(), CodPropriedade = propriedade.RowId, DatReferencia = new DateTime(2026, 3, 1), CoVisitaRezolve = "", CoStatusAprovacaoRezolve = "", DscTecnica = "", DscGerencial = "", Turno = "", DscObservacao = "", Ativo = true });
        var coluna = factory.Seed(new Coluna { RowId = Guid.NewGuid(), NomColuna = "Quantidade", CoColuna = "QUANTIDADE", Ativo = true });
        var item = factory.Seed(new Item { RowId = Guid.NewGuid(), NmItem = "Milho", Ativo = true });
        // This message hangs off a visit note (CodVisitaObservacao) instead of a visit column, and
        // the note carries no value of its own.
        var nota = factory.Seed(new VisitaObservacao { RowId = Guid.NewGuid(), CodVisita = visita.RowId, CodItem = item.RowId, DscObservacao = "Conferir", Ativo = true });
        var grupo = factory.Seed(new CmsGrupoMensagem { RowId = Guid.NewGuid(), DscCmsGrupoMensagem = "Notas", Icone = "", BaseUrl = "/", CssClass = "", RedirectText = "", Visible = true, Ativo = true });
        var tipo = factory.Seed(new CmsTipoMensagem { RowId = Guid.NewGuid(), DscTipoMensagem = "Nota", CssClass = "", Ativo = true });
        var usuario = factory.Seed(new Usuario { RowId = Guid.NewGuid(), CodUsuario = Code(), Username = "leitor", Ativo = true });
        var mensagem = factory.Seed(new CmsMensagem { RowId = Guid.NewGuid(), CodCmsGrupoMensagem = grupo.RowId, CodCmsTipoMensagem = tipo.RowId, CodVisitaObservacao = nota.RowId, DscTitulo = "Milho", DscConteudo = "nota nova", DscRemetente = "", Icone = "", Link = "", Ativo = true });
        // The recipient is seeded but not kept. The PUT below keys its value by the column code
        // QUANTIDADE, which matches CoColuna, and goes only through Data, so a non-success status
        // is the only failure it checks. Nothing is read back.
        factory.Seed(new CmsDestinatario { RowId = Guid.NewGuid(), CodCmsMensagem = mensagem.RowId, CodUsuarioDestinatario = usuario.RowId, DatEnvio = DateTimeOffset.Now, Ativo = true });

        // Saving a value sends the open messages to the users online; the note's message takes its property from the visit.
        await Data(await client.PutAsJsonAsync($"/api/VisitaColuna/{visita.RowId}", new
        {
            COD_VISITA = visita.RowId, COD_ITEM = item.RowId, COD_PROPRIEDADE = propriedade.RowId,
            COLUNAS = new { QUANTIDADE = new { COD_COLUNA = coluna.RowId, Value = 7 } },
        }));
    }

    // job 20
    [Fact]
    public async Task Form_without_tags_is_stored()
    {
        var client = await Client();
        // The form is posted with an empty Forms array and no tags at all. Data only checks that
        // the request succeeded.
        await Data(await client.PostAsJsonAsync("/api/PostQuestBuilder", new { Id = 303, RowId = "form-303", Name = "Visita de retorno", Description = "Sem etiquetas", Active = true, Forms = Array.Empty<object>() }));

        using var db = Db();
        // The posted RowId string is stored as IdRow, which is how the form is found. Tags must be
        // null, not an empty value, and Single fails if two forms carry this id.
        Assert.Null(db.Set<Formulario>().Single(f => f.IdRow == "form-303").Tags);
    }

    // job 21
    [Fact]
    public async Task Units_conversions_indicators_and_product_lookups_read_by_id()
    {
        var client = await Client();
        // A unit with one conversion worth 60 of "kg". Both the unit listing and the unit read by
        // id are expected to embed that conversion.
        var unidade = factory.Seed(new UnidadeMedida { RowId = Guid.NewGuid(), CodUnidadeMedida = Code(), NmUnidadeMedida = "Saca 60 kg", DsSimbolo = "sc", CoUnidadeLancamentoRezolve = "SC", Ativo = true });
        var conversao = factory.Seed(new Conversao { RowId = Guid.NewGuid(), CodConversao = Code(), NmConversao = "Saca para kg", VlEquivalencia = 60, DsSimbolo = "kg", CdUnidadeMedida = unidade.RowId, Ativo = true });
        var atividade = factory.Seed(new Atividade { RowId = Guid.NewGuid(), CodAtividade = Code(), NmAtividade = "Cafeicultura", StAtivo = true, Ativo = true });
        var indicador = factory.Seed(new Indicador { RowId = Guid.NewGuid(), CodIndicador = Code(), DscIndicador = "Produtividade", NuMesPeriodo = 12, CodUnidadeMedida = unidade.RowId, Ativo = true });
        var ligacao = factory.Seed(new AtividadeIndicador { RowId = Guid.NewGuid(), CodAtividadeIndicador = Code(), CodAtividade = atividade.RowId, CodIndicador = indicador.RowId, Ativo = true });
        // The property has no name. It only anchors the technician link, which also ties the
        // seeded activity to it.
        var propriedade = factory.Seed(new Propriedade { RowId = Guid.NewGuid(), Ativo = true });
        var tecnico = factory.Seed(new PropriedadeTecnico { RowId = Guid.NewGuid(), CodPropriedade = propriedade.RowId, CodAtividade = atividade.RowId, Ativo = true });
        // The header carries the technician link's RowId, not the property's. Because it is a
        // default header, it goes with every later request from this client in the test.
        client.DefaultRequestHeaders.Add("propriedade", tecnico.RowId.ToString());

        // Each listed unit embeds a CONVERSAO array. Index 0 works because this unit was seeded
        // with exactly one conversion.
        Assert.Equal("Saca para kg", (await Data(await client.GetAsync("/api/UnidadeMedida"))).EnumerateArray()
            .Single(u => u.GetProperty("RowId").GetGuid() == unidade.RowId).GetProperty("CONVERSAO")[0].GetProperty("NM_CONVERSAO").GetString());
        Assert.Equal("Saca para kg", (await Data(await client.GetAsync($"/api/UnidadeMedida/{unidade.RowId}"))).GetProperty("CONVERSAO")[0].GetProperty("NM_CONVERSAO").GetString());
        // The reverse direction: a conversion read by id embeds its UNIDADE_MEDIDA, whose symbol
        // is "sc".
        Assert.Equal("sc", (await Data(await client.GetAsync($"/api/Conversao/{conversao.RowId}"))).GetProperty("UNIDADE_MEDIDA").GetProperty("DS_SIMBOLO").GetString());
        // Contains on the raw JSON only checks that the name appears somewhere in the list, so
        // rows left by other tests do not matter.
        Assert.Contains("Saca para kg", (await Data(await client.GetAsync("/api/Conversao"))).GetRawText());
        // The route value 12 matches the NuMesPeriodo seeded on the indicator.
        Assert.Contains("Produtividade", (await Data(await client.GetAsync("/api/Indicador/GetIndicadoresPorPeriodo/12"))).GetRawText());
        Assert.Contains("Produtividade", (await Data(await client.GetAsync("/api/AtividadeIndicador"))).GetRawText());
        // Read by id, the activity-indicator link embeds its ATIVIDADE with the activity's name.
        Assert.Equal("Cafeicultura", (await Data(await client.GetAsync($"/api/AtividadeIndicador/{ligacao.RowId}"))).GetProperty("ATIVIDADE").GetProperty("NM_ATIVIDADE").GetString());

        // ToList runs the seeding immediately and exactly once per name. A bare Select would seed
        // again each time the sequence was enumerated.
        var grupos = new[] { "Fertilizantes", "Defensivos" }.Select(n => factory.Seed(new GrupoProdutos { RowId = Guid.NewGuid(), CodGrupoProdutos = Code(), NmGrupoProdutos = n, Ativo = true })).ToList();
        var principios = new[] { "Glifosato", "Cobre" }.Select(n => factory.Seed(new PrincipioAtivo { RowId = Guid.NewGuid(), CodPrincipioAtivo = Code(), NmPrincipioAtivo = n, Ativo = true })).ToList();
        // Each group and each active ingredient is read by its own RowId, and its name is compared
        // with the seeded one.
        foreach (var g in grupos)
            Assert.Equal(g.NmGrupoProdutos, (await Data(await client.GetAsync($"/api/GrupoProdutos/{g.RowId}"))).GetProperty("NM_GRUPO_PRODUTOS").GetString());
        foreach (var p in principios)
            Assert.Equal(p.NmPrincipioAtivo, (await Data(await client.GetAsync($"/api/PrincipioAtivo/{p.RowId}"))).GetProperty("NM_PRINCIPIO_ATIVO").GetString());
    }
}
