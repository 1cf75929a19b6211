/*
 * Posts an agenda to the QuestPDF report route and reads back the PDF that the stub draws with
 * PDFsharp. The test then pulls out the drawn text to check the title, the rows and their order.
 * PdfStrings also asserts a 200 answer with the application/pdf media type, so each test that goes
 * through it checks those first.
 */
using System.Net;
using System.Net.Http.Json;
using PdfSharp.Pdf;
using PdfSharp.Pdf.Content;
using PdfSharp.Pdf.Content.Objects;
using PdfSharp.Pdf.IO;

namespace SolvoRa.Api.Tests;

/// <summary>POST api/relatorio/questpdf/agenda: the agenda PDF drawn through the QuestPDF stand-in.</summary>
public class AgendaReportTests(ApiFactory factory) : IClassFixture<ApiFactory>
{
    private const string Route = "api/relatorio/questpdf/agenda";

    /// <summary>The text strings the PDF's pages draw, in drawing order.</summary>
    private static async Task<List<string>> PdfStrings(HttpResponseMessage answer)
    {
        Assert.Equal(HttpStatusCode.OK, answer.StatusCode);
        Assert.Equal("application/pdf", answer.Content.Headers.ContentType?.MediaType);
        // Import mode opens the PDF read-only, which is all that reading the page contents needs.
        using var pdf = PdfReader.Open(await answer.Content.ReadAsStreamAsync(), PdfDocumentOpenMode.Import);
        // Tj and TJ are the PDF text-showing operators. Only their direct string operands are
        // collected, page by page, so each drawn cell text becomes one entry.
        return pdf.Pages.Cast<PdfPage>()
            .SelectMany(page => ContentReader.ReadContent(page).OfType<COperator>())
            .Where(op => op.OpCode.Name is "Tj" or "TJ")
            .SelectMany(op => op.Operands.OfType<CString>().Select(s => s.Value))
            .ToList();
    }

    [Fact]
    public async Task Agenda_pdf_holds_the_items_in_order_and_needs_a_token()
    {
        var body = new
        {
            mesReferencia = "2025-08",
            itens = new[]
            {
                new { propriedade = "Sítio Boa Vista", produtor = "Ana Souza", dataVisita = new DateTime(2025, 8, 5), telefone = "3333-4444", celular = "99999-8888" },
                new { propriedade = "Fazenda Ipê", produtor = "João Lima", dataVisita = new DateTime(2025, 8, 21), telefone = "3333-5555", celular = "98888-7777" }
            }
        };
        // The request without a token must be refused before any PDF is built.
        Assert.Equal(HttpStatusCode.Unauthorized, (await factory.CreateClient().PostAsJsonAsync(Route, body)).StatusCode);

        var client = await factory.LoginAsync();
        // Joining with spaces makes one row's cells read as a single phrase. The visit date
        // 2025-08-05 is expected as 05/08/2025, that is day/month/year.
        var text = string.Join(" ", await PdfStrings(await client.PostAsJsonAsync(Route, body)));

        Assert.Contains("Agenda - 2025-08", text);
        Assert.Contains("Sítio Boa Vista Ana Souza 05/08/2025 3333-4444 99999-8888", text);
        Assert.Contains("Fazenda Ipê João Lima 21/08/2025 3333-5555 98888-7777", text);
        // The first posted item must be drawn before the second, so the rows keep the order of the
        // request.
        Assert.True(text.IndexOf("Sítio Boa Vista") < text.IndexOf("Fazenda Ipê"));
    }

    [Fact]
    public async Task Empty_agenda_gives_a_pdf_with_no_rows()
    {
        var client = await factory.LoginAsync();
        var strings = await PdfStrings(await client.PostAsJsonAsync(Route, new { mesReferencia = "2025-09", itens = Array.Empty<object>() }));

        // Between the table header's last column and the footer stands only the empty-state cell.
        var afterHeader = strings.IndexOf("Celular") + 1;
        // The footer is found by its leading text, because the rest of its text is not fixed by
        // this test.
        var footer = strings.FindIndex(s => s.StartsWith("Gerado por"));
        // The range runs from just after "Celular" up to the footer. Exactly one string, the
        // empty-state text, must lie between them, so no data row was drawn.
        Assert.Equal(["Nenhuma visita agendada"], strings[afterHeader..footer]);
    }
}
