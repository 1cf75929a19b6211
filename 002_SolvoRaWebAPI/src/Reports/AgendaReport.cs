/*
 * Builds an A4 PDF with QuestPDF that lists scheduled visits from the data given to the
 * constructor. Compose sets page size, margins and default text, then hands the header, content
 * and footer slots to three private composers. The header shows the title with the reference month
 * and an optional logo. The content is a five-column table with alternating row shading, or one
 * spanning message row when there are no items. The footer prints a fixed attribution line and the
 * issue time.
 */
using SolvoRa.WebAPI.Models;
using QuestPDF.Fluent;
using QuestPDF.Helpers;
using QuestPDF.Infrastructure;

namespace SolvoRa.WebAPI.Reports;

public class AgendaReport : IDocument
{
    private readonly AgendaReportData _data;
    private readonly string _logoPath;

    public AgendaReport(AgendaReportData data, string logoPath)
    {
        _data = data;
        _logoPath = logoPath;
    }

    public DocumentMetadata GetMetadata() => DocumentMetadata.Default;

    public void Compose(IDocumentContainer container)
    {
        container.Page(page =>
        {
            page.Size(PageSizes.A4);
            page.Margin(2, Unit.Centimetre);
            page.DefaultTextStyle(x => x.FontSize(10).FontFamily("Arial"));

            page.Header().Element(ComposeHeader);
            page.Content().Element(ComposeContent);
            page.Footer().Element(ComposeFooter);
        });
    }

    private void ComposeHeader(IContainer container)
    {
        container.Column(col =>
        {
            col.Item().Row(row =>
            {
                row.RelativeItem(1).AlignMiddle()
                    .Text($"Agenda - {_data.MesReferencia}")
                    .FontSize(16).Bold();

                // The logo is optional. When the file is missing, the right-hand cell is omitted
                // and the relative title cell takes the full width.
                if (File.Exists(_logoPath))
                    row.ConstantItem(150).AlignRight().AlignMiddle()
                        .Image(_logoPath).FitWidth();
            });

            // An element 1 point high with only a bottom border draws a horizontal rule under the
            // title.
            col.Item().PaddingTop(4).BorderBottom(1).BorderColor(Colors.Grey.Medium)
                .ExtendHorizontal().Height(1);
        });
    }

    private void ComposeContent(IContainer container)
    {
        container.PaddingTop(16).Table(table =>
        {
            table.ColumnsDefinition(cols =>
            {
                // The weights 3:3:2:2:2 sum to 12, so the first two columns each get a quarter of
                // the width and the other three a sixth each.
                cols.RelativeColumn(3); // Propriedade
                cols.RelativeColumn(3); // Produtor
                cols.RelativeColumn(2); // Data de visita
                cols.RelativeColumn(2); // Telefone
                cols.RelativeColumn(2); // Celular
            });

            // QuestPDF repeats a table header on every page the table spans.
            table.Header(header =>
            {
                var textStyle = TextStyle.Default.FontSize(9).Bold();

                header.Cell().Background(Colors.Grey.Lighten2).Padding(4).Text("Propriedade").Style(textStyle);
                header.Cell().Background(Colors.Grey.Lighten2).Padding(4).Text("Produtor").Style(textStyle);
                header.Cell().Background(Colors.Grey.Lighten2).Padding(4).Text("Data de visita").Style(textStyle);
                header.Cell().Background(Colors.Grey.Lighten2).Padding(4).Text("Telefone").Style(textStyle);
                header.Cell().Background(Colors.Grey.Lighten2).Padding(4).Text("Celular").Style(textStyle);
            });

            if (_data.Itens.Count == 0)
            {
                // A single cell spanning all five columns keeps the table valid when there are no
                // rows.
                table.Cell().ColumnSpan(5).Padding(8).AlignCenter()
                    .Text("Nenhuma visita agendada").Italic();
            }
            else
            {
                // The colour is picked before odd flips, so the first row is white, the second
                // light grey, and so on.
                bool odd = false;
                foreach (var item in _data.Itens)
                {
                    var bg = odd ? Colors.Grey.Lighten4 : Colors.White;
                    odd = !odd;

                    // Cells fill left to right, five per item, so their order must match the
                    // column definitions. Null strings print as empty text.
                    table.Cell().Background(bg).Padding(4).Text(item.Propriedade ?? "");
                    table.Cell().Background(bg).Padding(4).Text(item.Produtor ?? "");
                    // In a custom format, "/" is replaced by the current culture's date separator.
                    table.Cell().Background(bg).Padding(4).Text(item.DataVisita.ToString("dd/MM/yyyy"));
                    table.Cell().Background(bg).Padding(4).Text(item.Telefone ?? "");
                    table.Cell().Background(bg).Padding(4).Text(item.Celular ?? "");
                }
            }
        });
    }

    private void ComposeFooter(IContainer container)
    {
        container.Column(col =>
        {
            col.Item().BorderTop(1).BorderColor(Colors.Grey.Medium).ExtendHorizontal().Height(1);
            col.Item().PaddingTop(4).Row(row =>
            {
                row.RelativeItem().Text("Gerado por: SISABralaTra - Sistema de monitoramento da Assistência Técnica e Gerencial do GARSAREL")
                    .FontSize(8);
                // The quoted parts are literals and H is the 24-hour hour without padding, so 9:05
                // prints as "9h05min".
                row.ConstantItem(160).AlignRight().Text($"Emitido em: {_data.EmitidoEm:dd.MM.yyyy 'às' H'h'mm'min'}")
                    .FontSize(8);
            });
        });
    }
}
