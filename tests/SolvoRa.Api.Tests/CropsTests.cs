/*
 * Exercises the crop, fish-farming, message-centre, form and lookup endpoints over HTTP through
 * ApiFactory. Results are checked in the JSON answers or read straight from the tecnico's tenant
 * database. Farm logs in and makes one authenticated request so that the tenant database exists,
 * then seeds a farm, a technician link and a plot, and puts the link's id in the "propriedade"
 * header that later requests carry. Data unwraps the "data" member of a successful answer, and
 * Find picks the one list element with a given Guid. xUnit gives all tests of the class one
 * factory, so rows seeded by one test stay in the database for the others.
 */
using System.Net;
using System.Net.Http.Json;
using System.Text.Json;
using Microsoft.EntityFrameworkCore;
using SolvoRa.Infrastructure.Data.Contexts;
using CmsDestinatario = SolvoRa.Domain.Entities.CentralMensagens.CmsDestinatario;
using CmsGrupoMensagem = SolvoRa.Domain.Entities.CentralMensagens.CmsGrupoMensagem;
using CmsMensagem = SolvoRa.Domain.Entities.CentralMensagens.CmsMensagem;
using CmsTipoMensagem = SolvoRa.Domain.Entities.CentralMensagens.CmsTipoMensagem;
using Formulario = SolvoRa.Domain.Entities.Formulario.Formulario;
using FrutTipoPoda = SolvoRa.Domain.Entities.Fruticultura.FrutTipoPoda;
using PisciBiometria = SolvoRa.Domain.Entities.Pisicultura.PisciBiometria;
using PisciEspecie = SolvoRa.Domain.Entities.Pisicultura.PisciEspecie;
using OleHortalica = SolvoRa.Domain.Entities.Olericultura.OleHortalica;
using OleTipoHortalica = SolvoRa.Domain.Entities.Olericultura.OleTipoHortalica;
using Propriedade = SolvoRa.Domain.Entities.Propriedade.Propriedade;
using PropriedadeTecnico = SolvoRa.Domain.Entities.Propriedade.PropriedadeTecnico;
using Talhao = SolvoRa.Domain.Entities.Talhao.Talhao;
using TipoIrrigacao = SolvoRa.Domain.Entities.ProdutivoCafeicultura.TipoIrrigacao;
using UnidadeMedida = SolvoRa.Domain.Entities.Common.UnidadeMedida;
using Usuario = SolvoRa.Domain.Entities.Usuario.Usuario;
using Coluna = SolvoRa.Domain.Entities.Common.Coluna;
using Item = SolvoRa.Domain.Entities.Common.Item;
using Visita = SolvoRa.Domain.Entities.Common.Visita;
using VisitaColuna = SolvoRa.Domain.Entities.Common.VisitaColuna;
using VisitaObservacao = SolvoRa.Domain.Entities.Common.VisitaObservacao;
using ExternalConstants = SolvoRa.Domain.Constants.ExternalConstants;

namespace SolvoRa.Api.Tests;

/// <summary>Crops, fish, message centre, forms and lookups through the controllers.</summary>
public class CropsTests(ApiFactory factory) : IClassFixture<ApiFactory>
{
    /// <summary>The tenant database of the logged-in user, opened beside the program to put in the rows the records point to.</summary>
    private SolvoRaDbContext Db() => factory.Db();

    /// <summary>A logged-in client with a farm, its technician link (the "propriedade" header) and a plot.</summary>
    private async Task<(HttpClient Client, Guid Talhao)> Farm()
    {
        // Each call logs in again as "tecnico", so every test's farm lands in the same tenant
        // database.
        var client = await factory.LoginAsync();
        (await client.GetAsync("/api/TipoMensagem")).EnsureSuccessStatusCode(); // the tenant database now exists
        var propriedade = factory.Seed(new Propriedade { RowId = Guid.NewGuid(), Ativo = true });
        // Unlike ApiFactory.ClientAsync, this link names no technician user and no activity; only
        // its farm is set.
        var tecnico = factory.Seed(new PropriedadeTecnico { RowId = Guid.NewGuid(), CodPropriedade = propriedade.RowId, Ativo = true });
        var talhao = factory.Seed(new Talhao { RowId = Guid.NewGuid(), CodPropriedade = propriedade.RowId, NmTalhao = "Talhão 1", DscObservacao = "", Ativo = true });
        client.DefaultRequestHeaders.Add("propriedade", tecnico.RowId.ToString());
        // Only the plot's id is returned, because the tests pass it as COD_TALHAO and find their
        // rows by it.
        return (client, talhao.RowId);
    }

    private static async Task<JsonElement> Data(HttpResponseMessage answer)
    {
        var body = await answer.Content.ReadAsStringAsync();
        // The body is passed as the assertion message, so a failed call shows the server's answer.
        Assert.True(answer.IsSuccessStatusCode, body);
        // Clone gives an element that does not depend on the parsed JsonDocument, so it can be
        // returned and read later.
        return JsonDocument.Parse(body).RootElement.GetProperty("data").Clone();
    }

    /// <summary>
    /// Single throws when no element, or more than one, carries the value, so each Find also
    /// asserts that there is exactly one match.
    /// </summary>
    private static JsonElement Find(JsonElement list, string name, Guid value) =>
        list.EnumerateArray().Single(e => e.GetProperty(name).GetGuid() == value);

    [Fact]
    public async Task Coffee_irrigation_is_created_listed_edited_and_deleted()
    {
        var (client, talhao) = await Farm();
        // The plot comes from Farm. The id is read from the creation answer below rather than
        // chosen by the test.
        var created = await Data(await client.PostAsJsonAsync("/api/Irrigacao", new { COD_TALHAO = talhao, REFERENCIA = "2026-12-01", TEMPO_REGA = 2, NU_VOLUME = 10, NU_FREQUENCIA = 1 }));
        var id = created.GetProperty("RowId").GetGuid();
        // The result is discarded: the call only asserts that the new row is listed exactly once.
        Find(await Data(await client.GetAsync("/api/Irrigacao")), "RowId", id);

        var edited = await Data(await client.PutAsJsonAsync($"/api/Irrigacao/{id}", new { RowId = id, COD_TALHAO = talhao, REFERENCIA = "2026-12-01", TEMPO_REGA = 2, NU_VOLUME = 20, NU_FREQUENCIA = 1 }));
        // The volume changed from 10 to 20, and the answer to the PUT already holds the new value.
        Assert.Equal(20m, edited.GetProperty("NU_VOLUME").GetDecimal());

        await Data(await client.DeleteAsync($"/api/Irrigacao/{id}"));
        // The id must be missing from the listing's raw JSON, whatever shape the listing has.
        Assert.DoesNotContain(id.ToString(), (await Data(await client.GetAsync("/api/Irrigacao"))).GetRawText());
    }

    [Fact]
    public async Task Fruit_irrigation_is_created_listed_edited_and_deleted()
    {
        var (client, talhao) = await Farm();
        var tipo = factory.Seed(new TipoIrrigacao { RowId = Guid.NewGuid(), NmTipoIrrigacao = "Gotejamento", Ativo = true }).RowId;
        // Guid.Empty is sent on creation, and the real id is then looked up through the plot,
        // since the POST answer is not read.
        object Body(Guid id, decimal volume) => new { RowId = id, COD_TALHAO = talhao, COD_TIPO_IRRIGACAO = tipo, FLG_FERTIRRIGACAO = 0, NU_VOLUME = volume };

        await Data(await client.PostAsJsonAsync("/api/FrutIrrigacao", Body(Guid.Empty, 10)));
        // Each Farm call makes a new plot, so exactly one irrigation of this kind is listed under
        // this plot.
        var id = Find(await Data(await client.GetAsync("/api/FrutIrrigacao")), "COD_TALHAO", talhao).GetProperty("RowId").GetGuid();

        await Data(await client.PutAsJsonAsync($"/api/FrutIrrigacao/{id}", Body(id, 30)));
        // The edit from 10 to 30 is checked in the listing, not in the PUT answer.
        Assert.Equal(30m, Find(await Data(await client.GetAsync("/api/FrutIrrigacao")), "RowId", id).GetProperty("NU_VOLUME").GetDecimal());

        await Data(await client.DeleteAsync($"/api/FrutIrrigacao/{id}"));
        // The whole listing must be empty, not merely lack this id.
        Assert.Empty((await Data(await client.GetAsync("/api/FrutIrrigacao"))).EnumerateArray());
    }

    [Fact]
    public async Task Fruit_pruning_read_by_id_holds_its_purposes_and_a_new_input_answers_its_name()
    {
        var (client, talhao) = await Farm();
        // Creating an input must answer its own description back.
        Assert.Equal("Cera", (await Data(await client.PostAsJsonAsync("/api/FrutInsumo", new { DSC_INSUMO = "Cera" }))).GetProperty("DSC_INSUMO").GetString());
        var finalidade = (await Data(await client.PostAsJsonAsync("/api/FrutFinalidadePoda", new { DSC_FINALIDADE = "Limpeza" }))).GetProperty("RowId").GetGuid();
        var tipo = factory.Seed(new FrutTipoPoda { RowId = Guid.NewGuid(), NmPoda = "Frutificação", Ativo = true }).RowId;
        // FRUT_FINALIDADE_PODA is sent as a list of purpose ids; here it has one.
        await Data(await client.PostAsJsonAsync("/api/FrutPoda", new { COD_TALHAO = talhao, COD_FRUT_TIPO_PODA = tipo, TIPO_HORA = "D", FRUT_FINALIDADE_PODA = new[] { finalidade } }));
        var id = Find(await Data(await client.GetAsync("/api/FrutPoda")), "COD_TALHAO", talhao).GetProperty("RowId").GetGuid();
        // Assert.Single returns the one element, so the pruning read by id must hold exactly the
        // purpose that was posted.
        Assert.Equal(finalidade, Assert.Single((await Data(await client.GetAsync($"/api/FrutPoda/{id}"))).GetProperty("FRUT_FINALIDADE_PODA").EnumerateArray()).GetGuid());
    }

    [Fact]
    public async Task Vegetable_sale_is_created_listed_edited_and_removed()
    {
        var (client, _) = await Farm();
        var tipo = factory.Seed(new OleTipoHortalica { RowId = Guid.NewGuid(), NmTipoHortalica = "Folhosas", Ativo = true }).RowId;
        var hortalica = factory.Seed(new OleHortalica { RowId = Guid.NewGuid(), NmHortalica = "Alface", CodOleTipoHortalica = tipo, Ativo = true }).RowId;
        // The unit's numeric code is drawn from 1000 to 99999. A_new_vegetable_sale seeds another
        // unit into the same database.
        var unidade = factory.Seed(new UnidadeMedida { RowId = Guid.NewGuid(), CodUnidadeMedida = Random.Shared.Next(1000, 100000), NmUnidadeMedida = "Maço", DsSimbolo = "mç", CoUnidadeLancamentoRezolve = "MC", Ativo = true }).RowId;
        object Sale(Guid id, decimal quantidade) => new { RowId = id, VALOR_UNITARIO = 2.5, QUANTIDADE = quantidade, COD_TIPO_HORTALICA = tipo, COD_HORTALICA = hortalica, COD_UNIDADE_MEDIDA = unidade };

        // A sale with RowId Guid.Empty and an empty removal list asks for one new sale.
        await Data(await client.PostAsJsonAsync("/api/OleVenda/Save", new { VENDA_OLERICULTURA = new[] { Sale(Guid.Empty, 5) }, REMOVED_VENDA_OLERICULTURA = Array.Empty<Guid>() }));
        var venda = Find(await Data(await client.GetAsync("/api/OleVenda")), "COD_HORTALICA", hortalica);
        var id = venda.GetProperty("RowId").GetGuid();
        Assert.NotEqual(JsonValueKind.Null, venda.GetProperty("DAT_INCLUSAO").ValueKind); // the creation date, not the exclusion's

        // The same form posted with the listed id changes the quantity from 5 to 8 instead of
        // adding a sale.
        await Data(await client.PostAsJsonAsync("/api/OleVenda/Save", new { VENDA_OLERICULTURA = new[] { Sale(id, 8) }, REMOVED_VENDA_OLERICULTURA = Array.Empty<Guid>() }));
        Assert.Equal(8m, Find(await Data(await client.GetAsync("/api/OleVenda")), "RowId", id).GetProperty("QUANTIDADE").GetDecimal());

        // No sales and the id in REMOVED_VENDA_OLERICULTURA: the form's way of removing a sale.
        await Data(await client.PostAsJsonAsync("/api/OleVenda/Save", new { VENDA_OLERICULTURA = Array.Empty<object>(), REMOVED_VENDA_OLERICULTURA = new[] { id } }));
        Assert.DoesNotContain(id.ToString(), (await Data(await client.GetAsync("/api/OleVenda"))).GetRawText());
    }

    [Fact]
    public async Task Fish_batch_is_created_listed_edited_and_deleted()
    {
        var (client, _) = await Farm();
        var id = Guid.NewGuid();
        // Here the test chooses the RowId itself, so it can find the lot without reading the
        // answer.
        await Data(await client.PostAsJsonAsync("/api/PisciLote", new { RowId = id, NM_LOTE = "Lote A", COD_STATUS = 1, NU_ANIMAIS = 100, DAT_ENTRADA = "2026-11-01" }));
        Assert.Equal("Lote A", Find(await Data(await client.GetAsync("/api/PisciLote")), "RowId", id).GetProperty("NM_LOTE").GetString());

        // The edit renames the lot, lowers the count from 100 to 90 and sets a closing date.
        await Data(await client.PutAsJsonAsync($"/api/PisciLote/{id}", new { RowId = id, NM_LOTE = "Lote B", COD_STATUS = 1, NU_ANIMAIS = 90, DAT_ENTRADA = "2026-11-01", DAT_ENCERRAMENTO_LOTE = "2027-01-01" }));
        Assert.Equal("Lote B", Find(await Data(await client.GetAsync("/api/PisciLote")), "RowId", id).GetProperty("NM_LOTE").GetString());

        await Data(await client.DeleteAsync($"/api/PisciLote/{id}"));
        // As with the fruit irrigation, the whole listing for this farm must be empty after the
        // delete.
        Assert.Empty((await Data(await client.GetAsync("/api/PisciLote"))).EnumerateArray());
    }

    [Fact]
    public async Task Fish_species_and_system_are_added_and_renamed()
    {
        var (client, _) = await Farm();
        await Data(await client.PostAsJsonAsync("/api/PisciEspecie", new { NM_ESPECIE = "Pacu" }));
        // The species is found by its name, because the POST answer is not read.
        var especie = (await Data(await client.GetAsync("/api/PisciEspecie"))).EnumerateArray().Single(e => e.GetProperty("NM_ESPECIE").GetString() == "Pacu").GetProperty("RowId").GetGuid();
        await Data(await client.PutAsJsonAsync($"/api/PisciEspecie/{especie}", new { RowId = especie, NM_ESPECIE = "Pacu-caranha" }));
        // The rename is checked in the tenant database, where NmEspecie holds what the API shows
        // as NM_ESPECIE.
        using (var db = Db()) Assert.Equal("Pacu-caranha", db.Set<PisciEspecie>().Single(e => e.RowId == especie).NmEspecie);

        await Data(await client.PostAsJsonAsync("/api/PisciSistemaProd", new { COD_SISTEMA_PROD = 3, DSC_SISTEMA_PROD = "Raceway" }));
        var sistema = (await Data(await client.GetAsync("/api/PisciSistemaProd"))).EnumerateArray().Single(e => e.GetProperty("DSC_SISTEMA_PROD").GetString() == "Raceway").GetProperty("RowId").GetGuid();
        // Only the description changes; COD_SISTEMA_PROD stays 3.
        await Data(await client.PutAsJsonAsync($"/api/PisciSistemaProd/{sistema}", new { RowId = sistema, COD_SISTEMA_PROD = 3, DSC_SISTEMA_PROD = "Raceway 2" }));
        // The new description is checked through the read by id.
        Assert.Equal("Raceway 2", (await Data(await client.GetAsync($"/api/PisciSistemaProd/{sistema}"))).GetProperty("DSC_SISTEMA_PROD").GetString());
    }

    [Fact]
    public async Task Fish_batch_lists_its_harvests_and_a_changed_weighing_recomputes_the_next_gain()
    {
        var (client, _) = await Farm();
        var (lote, outro) = (Guid.NewGuid(), Guid.NewGuid());
        // Every lot starts on 2026-10-01 with 1000 animals at 0.05 each; only the id differs.
        object Lot(Guid id) => new { RowId = id, NM_LOTE = "Lote", COD_STATUS = 1, NU_ANIMAIS = 1000, NU_PESO_INICIAL = 0.05, DAT_ENTRADA = "2026-10-01" };
        await Data(await client.PostAsJsonAsync("/api/PisciLote", Lot(lote)));
        await Data(await client.PostAsJsonAsync("/api/PisciLote", Lot(outro)));
        // The PUT resends the same body, still without DAT_ENCERRAMENTO_LOTE.
        await Data(await client.PutAsJsonAsync($"/api/PisciLote/{lote}", Lot(lote))); // still active: no closing date
        // 300 of the 1000 animals leave on 2026-12-01 at 0.85.
        await Data(await client.PostAsJsonAsync("/api/PisciDespesca", new { RowId = Guid.NewGuid(), COD_LOTE = lote, DAT_SAIDA = "2026-12-01", NU_ANIMAIS_DESPESCADO = 300, NU_PESO_FINAL = 0.85 }));
        var listed = Find(await Data(await client.GetAsync("/api/PisciLote")), "RowId", lote);
        // The expected mean daily gain matches (0.85 - 0.05) / 61 days from 2026-10-01 to
        // 2026-12-01, which is 0.01311 and rounds to 0.0131. The closing date stays null, and the
        // harvested count is the 300 just posted.
        Assert.Equal((JsonValueKind.Null, 300, 0.0131m), (listed.GetProperty("DAT_ENCERRAMENTO_LOTE").ValueKind, listed.GetProperty("NU_ANIMAIS_DESPESCADOS_LOTE").GetInt32(), Math.Round(listed.GetProperty("GMD_MEDIO_DESPESCA").GetDecimal(), 4)));

        // A weighing of the other lot lies between the two of this lot; changing the first recomputes this lot's next one.
        var (b1, bx, b2) = (Guid.NewGuid(), Guid.NewGuid(), Guid.NewGuid());
        object W(Guid id, Guid lot, string dia, decimal peso) => new { RowId = id, COD_LOTE = lot, DAT_BIOMETRIA = dia, NU_PESO = peso, GMD = 0.05 };
        // Weighings are created with PUT to their own id. Each body sends GMD 0.05, so the
        // asserted gain below can only come from the server.
        await Data(await client.PutAsJsonAsync($"/api/PisciBiometria/{b1}", W(b1, lote, "2026-11-01", 0.7m)));
        await Data(await client.PutAsJsonAsync($"/api/PisciBiometria/{bx}", W(bx, outro, "2026-11-05", 0.9m)));
        await Data(await client.PutAsJsonAsync($"/api/PisciBiometria/{b2}", W(b2, lote, "2026-11-11", 1.2m)));
        // b1 changes from 0.7 to 0.8; the other two weighings are not sent again.
        await Data(await client.PutAsJsonAsync($"/api/PisciBiometria/{b1}", W(b1, lote, "2026-11-01", 0.8m)));
        // Counted from b1, the gain is (1.2 - 0.8) / 10 days = 0.04. Counted from bx of the other
        // lot, it would be (1.2 - 0.9) / 6 days = 0.05, the same as the value posted, so only the
        // right neighbour makes this pass.
        using (var db = Db()) Assert.Equal(0.04m, db.Set<PisciBiometria>().Single(b => b.RowId == b2).Gmd);

        // The three expected dates are 2026-11-01, 11-05 and 11-11. b1's second PUT adds no date,
        // and bx's date counts although it belongs to the other lot.
        Assert.Equal(3, (await Data(await client.GetAsync("/api/PisciBiometria/getBiometriaLancDates"))).GetArrayLength());
        // The list for 2026-11-01 must show b1 with its new weight of 0.8.
        Assert.Equal(0.8m, Find(await Data(await client.GetAsync("/api/PisciBiometria?date=2026-11-01")), "RowId", b1).GetProperty("NU_PESO").GetDecimal());
    }

    // The middle weighing is deleted; changing the first recomputes the last from the first, not from the deleted one.
    [Fact]
    public async Task Fish_weighing_changed_before_a_deleted_one_recomputes_the_next_kept_gain()
    {
        var (client, _) = await Farm();
        var lote = Guid.NewGuid();
        await Data(await client.PostAsJsonAsync("/api/PisciLote", new { RowId = lote, NM_LOTE = "Lote", COD_STATUS = 1, NU_ANIMAIS = 1000, DAT_ENTRADA = "2026-10-01" }));
        var (b1, b2, b3) = (Guid.NewGuid(), Guid.NewGuid(), Guid.NewGuid());
        object W(Guid id, string dia, decimal peso) => new { RowId = id, COD_LOTE = lote, DAT_BIOMETRIA = dia, NU_PESO = peso, GMD = 0.05 };
        // Three weighings five days apart: 0.7 on 11-01, 0.9 on 11-06 and 1.2 on 11-11.
        foreach (var (id, dia, peso) in new[] { (b1, "2026-11-01", 0.7m), (b2, "2026-11-06", 0.9m), (b3, "2026-11-11", 1.2m) })
            await Data(await client.PutAsJsonAsync($"/api/PisciBiometria/{id}", W(id, dia, peso)));
        await Data(await client.DeleteAsync($"/api/PisciBiometria/{b2}"));
        // Changing b1 after the delete makes the server recompute b3.
        await Data(await client.PutAsJsonAsync($"/api/PisciBiometria/{b1}", W(b1, "2026-11-01", 0.8m)));
        using var db = Db();
        // Counted from b1, the gain is (1.2 - 0.8) / 10 days = 0.04. Counted from the deleted b2,
        // it would be (1.2 - 0.9) / 5 days = 0.06.
        Assert.Equal(0.04m, db.Set<PisciBiometria>().Single(b => b.RowId == b3).Gmd);
    }

    [Fact]
    public async Task Message_centre_lists_groups_and_recipients()
    {
        var (client, _) = await Farm();
        // The recipient is a user other than the logged-in technician.
        var usuario = factory.Seed(new Usuario { RowId = Guid.NewGuid(), CodUsuario = Random.Shared.Next(1000, 100000), Username = "destinatario", Ativo = true });
        var grupo = factory.Seed(new CmsGrupoMensagem { RowId = Guid.NewGuid(), DscCmsGrupoMensagem = "Alertas", Icone = "fa fa-bell", BaseUrl = "/", CssClass = "", RedirectText = "", Visible = true, Ativo = true });
        var tipo = factory.Seed(new CmsTipoMensagem { RowId = Guid.NewGuid(), DscTipoMensagem = "Aviso", CssClass = "", Ativo = true });
        var mensagem = factory.Seed(new CmsMensagem { RowId = Guid.NewGuid(), CodCmsGrupoMensagem = grupo.RowId, CodCmsTipoMensagem = tipo.RowId, DscTitulo = "Título", DscConteudo = "Conteúdo", DscRemetente = "Teste", Icone = "", Link = "", Ativo = true });
        // The delivery links the message to that user.
        var destinatario = factory.Seed(new CmsDestinatario { RowId = Guid.NewGuid(), CodCmsMensagem = mensagem.RowId, CodUsuarioDestinatario = usuario.RowId, DatEnvio = DateTimeOffset.Now, Ativo = true });

        Find(await Data(await client.GetAsync("/api/CmsGrupoMensagem")), "RowId", grupo.RowId);
        // The listing must hold this delivery even though it is addressed to another user.
        Find(await Data(await client.GetAsync("/api/CmsDestinatario")), "RowId", destinatario.RowId);
    }

    [Fact]
    public async Task Listing_the_groups_sends_a_message_to_the_group_for_an_unread_observation()
    {
        var (client, _) = await Farm();
        Guid propriedade;
        using (var db = Db())
        {
            // Any farm of the database serves as the visit's farm; Farm has just put one in.
            propriedade = db.Set<Propriedade>().First().RowId;
            // The data-quality message type may already be in this shared database from an earlier
            // test, so it is added only when missing.
            if (!db.Set<CmsTipoMensagem>().Any(t => t.RowId == ExternalConstants.ID_TIPO_MENSAGEM_DATAQUALITY))
                factory.Seed(new CmsTipoMensagem { RowId = ExternalConstants.ID_TIPO_MENSAGEM_DATAQUALITY, DscTipoMensagem = "Dataquality", CssClass = "", Ativo = true });
        }
        // The group key is hidden in the code (a placeholder); a group of the test's own stands in for it.
        var grupo = factory.Seed(new CmsGrupoMensagem { RowId = Guid.NewGuid(), DscCmsGrupoMensagem = "DQ", Icone = "", BaseUrl = "/", CssClass = "", RedirectText = "", Ativo = true });
        // The static group id is replaced for the whole test process, so later code in this
        // process sees the test's group.
        ExternalConstants.ID_GRUPO_DQOP_GALMETIA = grupo.RowId.ToString();
        var usuario = factory.Seed(new Usuario { RowId = Guid.NewGuid(), CodUsuario = Random.Shared.Next(1000, 100000), Username = "dq", Ativo = true });
        // An earlier data-quality message of the group, delivered to usuario. The new message is
        // expected to reach that same user and no one else.
        var anterior = factory.Seed(new CmsMensagem { RowId = Guid.NewGuid(), CodCmsGrupoMensagem = grupo.RowId, CodCmsTipoMensagem = ExternalConstants.ID_TIPO_MENSAGEM_DATAQUALITY, DscTitulo = "", DscConteudo = "", DscRemetente = "", Icone = "", Link = "", Ativo = true });
        factory.Seed(new CmsDestinatario { RowId = Guid.NewGuid(), CodCmsMensagem = anterior.RowId, CodUsuarioDestinatario = usuario.RowId, DatEnvio = DateTimeOffset.Now, Ativo = true });
        var visita = factory.Seed(new Visita { RowId = Guid.NewGuid(), CodPropriedade = propriedade, CoVisitaRezolve = "", CoStatusAprovacaoRezolve = "", DscTecnica = "", DscGerencial = "", Turno = "", DscObservacao = "", Ativo = true });
        var coluna = factory.Seed(new Coluna { RowId = Guid.NewGuid(), NomColuna = "Valor", CoColuna = "VALOR", Ativo = true });
        var item = factory.Seed(new Item { RowId = Guid.NewGuid(), NmItem = "Milho", Ativo = true });
        // The visit column links the visit, the column, the item and the farm. The observation
        // below points at it.
        var vc = factory.Seed(new VisitaColuna { RowId = Guid.NewGuid(), CodVisita = visita.RowId, CodColuna = coluna.RowId, CodItem = item.RowId, CodPropriedade = propriedade, DscValor = "", DatExclusao = DateTime.Now, Ativo = true });
        // The observation is the unread one that the group listing is expected to turn into a
        // message.
        factory.Seed(new VisitaObservacao { RowId = Guid.NewGuid(), CodVisitaColuna = vc.RowId, DscObservacao = "ver", Ativo = true });

        // Only the group listing is requested; the message and the flag below come from that call.
        await Data(await client.GetAsync("/api/CmsGrupoMensagem"));

        using var check = Db();
        var mensagem = check.Set<CmsMensagem>().Include(m => m.CmsDestinatarios).Single(m => m.CodVisitaColuna == vc.RowId);
        // Title and link are checked together. The link ends with the visit column's id.
        Assert.Equal((grupo.RowId, "leituraobservacoesvi", $"/#/pagina_principal/resultado_apontamento/{vc.RowId}"), (mensagem.CodCmsGrupoMensagem, mensagem.DscTitulo, mensagem.Link));
        Assert.Equal(usuario.RowId, Assert.Single(mensagem.CmsDestinatarios).CodUsuarioDestinatario);
        // The visit column's consistency flag must be set once the message is sent.
        Assert.True(check.Set<VisitaColuna>().Single(c => c.RowId == vc.RowId).FlgAnaliseConsistencia);
    }

    [Fact]
    public async Task Form_posted_as_json_and_as_file_is_stored()
    {
        var client = await factory.LoginAsync();
        // The form's string RowId is stored as IdRow, which the check below reads.
        await Data(await client.PostAsJsonAsync("/api/PostQuestBuilder", new { Id = 7, RowId = "form-json", Name = "Visita técnica", Description = "JSON", Active = true, Tags = new[] { "campo" }, Forms = Array.Empty<object>() }));

        // The form travels as the "file" part with the name form.json, and the answer reports that
        // name back.
        using var upload = new MultipartFormDataContent { { new StringContent("""{"Id":8,"RowId":"form-file","Name":"Arquivo","Description":"file","Tags":[],"Forms":[]}"""), "file", "form.json" } };
        Assert.Equal("form.json", (await Data(await client.PostAsync("/api/PostQuestBuilderFile", upload))).GetProperty("fileName").GetString());

        using var db = Db();
        Assert.Equal("Visita técnica", db.Set<Formulario>().Single(f => f.IdRow == "form-json").Name);
        // The Id inside the uploaded JSON, 8, is stored as ExternalId.
        Assert.Equal(8, db.Set<Formulario>().Single(f => f.IdRow == "form-file").ExternalId);
    }

    [Fact]
    public async Task Lookups_answer_from_the_rows_put_in()
    {
        var (client, _) = await Farm();
        var tipo = factory.Seed(new OleTipoHortalica { RowId = Guid.NewGuid(), NmTipoHortalica = "Raízes", Ativo = true }).RowId;
        // A seeded lookup row must appear in its listing.
        Find(await Data(await client.GetAsync("/api/OleTipoHortalica")), "RowId", tipo);

        var chuva = Guid.NewGuid();
        // The rain record uses a client-chosen id, so it is found without reading the answer.
        await Data(await client.PostAsJsonAsync("/api/ControlePluviometrico", new { RowId = chuva, DAT_CONTROLE = "2026-12-10", VOLUME = 12.5 }));
        Assert.Equal(12.5m, Find(await Data(await client.GetAsync("/api/ControlePluviometrico")), "RowId", chuva).GetProperty("VOLUME").GetDecimal());
    }

    [Fact]
    public async Task Update_whose_route_id_differs_from_the_body_is_refused()
    {
        var client = await factory.LoginAsync();
        // The route id and the body's RowId are two different new Guids.
        var answer = await client.PutAsJsonAsync($"/api/PisciEspecie/{Guid.NewGuid()}", new { RowId = Guid.NewGuid() });
        Assert.Equal(HttpStatusCode.BadRequest, answer.StatusCode);
        // The refusal message names the entity, PisciEspecie.
        Assert.Contains("Erro ao alterar PisciEspecie.", await answer.Content.ReadAsStringAsync());
    }

    [Fact]
    public async Task A_new_vegetable_sale_answers_its_id_so_saving_the_form_again_changes_that_sale()
    {
        var (client, _) = await Farm();
        var tipo = factory.Seed(new OleTipoHortalica { RowId = Guid.NewGuid(), NmTipoHortalica = "Frutos", Ativo = true }).RowId;
        var hortalica = factory.Seed(new OleHortalica { RowId = Guid.NewGuid(), NmHortalica = "Tomate", CodOleTipoHortalica = tipo, Ativo = true }).RowId;
        var unidade = factory.Seed(new UnidadeMedida { RowId = Guid.NewGuid(), CodUnidadeMedida = Random.Shared.Next(1000, 100000), NmUnidadeMedida = "Caixa", DsSimbolo = "cx", CoUnidadeLancamentoRezolve = "CX", Ativo = true }).RowId;
        object Form(Guid id, decimal quantidade) => new { VENDA_OLERICULTURA = new[] { new { RowId = id, VALOR_UNITARIO = 40, QUANTIDADE = quantidade, COD_TIPO_HORTALICA = tipo, COD_HORTALICA = hortalica, COD_UNIDADE_MEDIDA = unidade } }, REMOVED_VENDA_OLERICULTURA = Array.Empty<Guid>() };

        // The new sale's id is read from the answer's VENDA_OLERICULTURA list, first entry.
        var id = (await Data(await client.PostAsJsonAsync("/api/OleVenda/Save", Form(Guid.Empty, 3)))).GetProperty("VENDA_OLERICULTURA")[0].GetProperty("RowId").GetGuid();
        // Sending that id back with quantity 4 must change the sale, not add a second one.
        await Data(await client.PostAsJsonAsync("/api/OleVenda/Save", Form(id, 4)));
        // Find uses Single, so a second sale for this vegetable would make the check throw. The
        // quantity must read 4, not 3.
        Assert.Equal(4m, Find(await Data(await client.GetAsync("/api/OleVenda")), "COD_HORTALICA", hortalica).GetProperty("QUANTIDADE").GetDecimal());
    }

    [Fact]
    public async Task Fruit_pruning_saved_without_a_purpose_list_keeps_its_purposes()
    {
        var (client, talhao) = await Farm();
        var finalidade = (await Data(await client.PostAsJsonAsync("/api/FrutFinalidadePoda", new { DSC_FINALIDADE = "Arejamento" }))).GetProperty("RowId").GetGuid();
        var tipo = factory.Seed(new FrutTipoPoda { RowId = Guid.NewGuid(), NmPoda = "Formação", Ativo = true }).RowId;
        await Data(await client.PostAsJsonAsync("/api/FrutPoda", new { COD_TALHAO = talhao, COD_FRUT_TIPO_PODA = tipo, TIPO_HORA = "D", FRUT_FINALIDADE_PODA = new[] { finalidade } }));
        var id = Find(await Data(await client.GetAsync("/api/FrutPoda")), "COD_TALHAO", talhao).GetProperty("RowId").GetGuid();

        // The body has no FRUT_FINALIDADE_PODA, and TIPO_HORA changes from "D" to "N".
        await Data(await client.PutAsJsonAsync($"/api/FrutPoda/{id}", new { RowId = id, COD_TALHAO = talhao, COD_FRUT_TIPO_PODA = tipo, TIPO_HORA = "N" }));
        // The purpose posted at creation must still be the only one after the update.
        Assert.Equal(finalidade, Assert.Single((await Data(await client.GetAsync($"/api/FrutPoda/{id}"))).GetProperty("FRUT_FINALIDADE_PODA").EnumerateArray()).GetGuid());
    }
}
