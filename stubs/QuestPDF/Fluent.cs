// QuestPDF stand-in (SolvoRa, stubs/QuestPDF): the fluent calls of QuestPDF.Fluent that
// Reports/AgendaReport.cs and RelatorioQuestPdfController.cs make, and GeneratePdf, which draws the
// composed pages with PDFsharp.
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using QuestPDF.Elements;
using QuestPDF.Helpers;
using QuestPDF.Infrastructure;

namespace QuestPDF.Fluent;

internal sealed class DocumentContainer : IDocumentContainer
{
    public List<PageDescriptor> Pages = [];
}

public class PageDescriptor
{
    private PageSize _size = PageSizes.A4;
    private double _margin;
    private TextStyle _style = TextStyle.Default;
    private readonly Container _header = new(), _content = new(), _footer = new();

    public void Size(PageSize size) => _size = size;

    public void Margin(float value, Unit unit) => _margin = unit == Unit.Centimetre ? value * 72 / 2.54 : value;

    public void DefaultTextStyle(Func<TextStyle, TextStyle> handler) => _style = handler(TextStyle.Default);

    public IContainer Header() => _header;
    public IContainer Content() => _content;
    public IContainer Footer() => _footer;

    /// <summary>Adds as many PDF pages as the content needs, each with the header and footer.</summary>
    internal void Draw(PdfDocument pdf)
    {
        var width = _size.Width - 2 * _margin;
        var measure = new Ctx(XGraphics.CreateMeasureContext(new XSize(_size.Width, _size.Height), XGraphicsUnit.Point, XPageDirection.Downwards), _style);
        var headerHeight = _header.Measure(measure, width).Height;
        var footerHeight = _footer.Measure(measure, width).Height;

        foreach (var piece in _content.Split(measure, width, _size.Height - 2 * _margin - headerHeight - footerHeight))
        {
            var page = pdf.AddPage();
            page.Width = XUnit.FromPoint(_size.Width);
            page.Height = XUnit.FromPoint(_size.Height);
            using var graphics = XGraphics.FromPdfPage(page);
            var c = new Ctx(graphics, _style);
            _header.Draw(c, new XRect(_margin, _margin, width, headerHeight));
            piece.Draw(c, new XRect(_margin, _margin + headerHeight, width, piece.Measure(c, width).Height));
            _footer.Draw(c, new XRect(_margin, _size.Height - _margin - footerHeight, width, footerHeight));
        }
    }
}

public static class DocumentExtensions
{
    public static void Page(this IDocumentContainer container, Action<PageDescriptor> handler)
    {
        var page = new PageDescriptor();
        handler(page);
        ((DocumentContainer)container).Pages.Add(page);
    }

    public static byte[] GeneratePdf(this IDocument document)
    {
        DejaVuFontResolver.Register();
        var container = new DocumentContainer();
        // The document's GetMetadata is never called, so nothing from it reaches the PDF; QuestPDF
        // reads it and writes it into the file.
        document.Compose(container);

        using var pdf = new PdfDocument();
        foreach (var page in container.Pages)
            page.Draw(pdf);

        using var stream = new MemoryStream();
        pdf.Save(stream);
        return stream.ToArray();
    }
}

public static class TextStyleExtensions
{
    public static TextStyle FontSize(this TextStyle style, float value) => style with { Size = value };
    public static TextStyle FontFamily(this TextStyle style, string value) => style with { Family = value };
    public static TextStyle Bold(this TextStyle style) => style with { IsBold = true };
}

public class TextSpanDescriptor
{
    internal readonly Text Text;

    internal TextSpanDescriptor(Text text) => Text = text;
}

public static class TextSpanDescriptorExtensions
{
    public static TextSpanDescriptor FontSize(this TextSpanDescriptor descriptor, float value)
    {
        descriptor.Text.Style = descriptor.Text.Style with { Size = value };
        return descriptor;
    }

    public static TextSpanDescriptor Bold(this TextSpanDescriptor descriptor)
    {
        descriptor.Text.Style = descriptor.Text.Style with { IsBold = true };
        return descriptor;
    }

    public static TextSpanDescriptor Italic(this TextSpanDescriptor descriptor)
    {
        descriptor.Text.Style = descriptor.Text.Style with { IsItalic = true };
        return descriptor;
    }

    public static TextSpanDescriptor Style(this TextSpanDescriptor descriptor, TextStyle style)
    {
        descriptor.Text.Style = style;
        return descriptor;
    }
}

public class ImageDescriptor
{
    internal ImageDescriptor()
    {
    }

    /// <summary>The image takes the available width and the height its aspect ratio gives.</summary>
    public ImageDescriptor FitWidth() => this;
}

public class ColumnDescriptor
{
    internal readonly Column Column = new();

    public IContainer Item()
    {
        var item = new Container { Owner = Column };
        Column.Items.Add(item);
        return item;
    }
}

public class RowDescriptor
{
    internal readonly Row Row = new();

    public IContainer RelativeItem(float size = 1) => Add(false, size);
    public IContainer ConstantItem(float size) => Add(true, size);

    private Container Add(bool constant, float size)
    {
        var item = new Container { Owner = Row };
        Row.Items.Add((item, constant, size));
        return item;
    }
}

public class TableColumnsDefinitionDescriptor
{
    internal readonly List<double> Columns = [];

    public void RelativeColumn(float width = 1) => Columns.Add(width);
}

public class TableCellDescriptor
{
    internal readonly List<Container> Cells = [];

    public ITableCellContainer Cell()
    {
        var cell = new Container();
        Cells.Add(cell);
        return cell;
    }
}

public class TableDescriptor
{
    internal readonly Table Table = new();

    public void ColumnsDefinition(Action<TableColumnsDefinitionDescriptor> handler)
    {
        var descriptor = new TableColumnsDefinitionDescriptor();
        handler(descriptor);
        Table.Columns = descriptor.Columns;
    }

    public void Header(Action<TableCellDescriptor> handler)
    {
        var descriptor = new TableCellDescriptor();
        handler(descriptor);
        Table.HeaderCells = descriptor.Cells;
    }

    public ITableCellContainer Cell()
    {
        var cell = new Container();
        Table.Cells.Add(cell);
        return cell;
    }
}

public static class ContainerExtensions
{
    private static IContainer Put(IContainer container, Wrapper element)
    {
        ((Container)container).Child = element;
        element.In.Owner = element;
        return element.In;
    }

    private static void Put(IContainer container, Element element) => ((Container)container).Child = element;

    public static void Element(this IContainer container, Action<IContainer> handler) => handler(container);

    public static void Column(this IContainer container, Action<ColumnDescriptor> handler)
    {
        var descriptor = new ColumnDescriptor();
        handler(descriptor);
        Put(container, descriptor.Column);
    }

    public static void Row(this IContainer container, Action<RowDescriptor> handler)
    {
        var descriptor = new RowDescriptor();
        handler(descriptor);
        Put(container, descriptor.Row);
    }

    public static void Table(this IContainer container, Action<TableDescriptor> handler)
    {
        var descriptor = new TableDescriptor();
        handler(descriptor);
        Put(container, descriptor.Table);
    }

    public static TextSpanDescriptor Text(this IContainer container, string text)
    {
        var element = new Text { Value = text };
        Put(container, element);
        return new TextSpanDescriptor(element);
    }

    public static ImageDescriptor Image(this IContainer container, string filePath)
    {
        Put(container, new Image { Path = filePath });
        // The returned descriptor is not linked to the image, so FitWidth changes nothing here; in
        // QuestPDF it sets the image's scaling.
        return new ImageDescriptor();
    }

    public static ITableCellContainer ColumnSpan(this ITableCellContainer cell, uint columns)
    {
        ((Container)cell).Span = (int)columns;
        return cell;
    }

    public static IContainer Padding(this IContainer container, float value) =>
        Put(container, new Padding { Left = value, Top = value, Right = value, Bottom = value });

    public static IContainer PaddingTop(this IContainer container, float value) => Put(container, new Padding { Top = value });

    public static IContainer Background(this IContainer container, string color) => Put(container, new Background { Color = color });

    public static IContainer BorderTop(this IContainer container, float value) => Put(container, new Border { Top = value });

    public static IContainer BorderBottom(this IContainer container, float value) => Put(container, new Border { Bottom = value });

    /// <summary>Colours the border that the previous call put around this container.</summary>
    public static IContainer BorderColor(this IContainer container, string color)
    {
        if (((Container)container).Owner is Border border)
            border.Color = color;
        return container;
    }

    public static IContainer AlignCenter(this IContainer container) => Put(container, new Align { H = Horizontal.Center });
    public static IContainer AlignRight(this IContainer container) => Put(container, new Align { H = Horizontal.Right });
    public static IContainer AlignMiddle(this IContainer container) => Put(container, new Align { V = Vertical.Middle });

    public static IContainer ExtendHorizontal(this IContainer container) => Put(container, new ExtendHorizontal());

    public static IContainer Height(this IContainer container, float value) => Put(container, new FixedHeight { Height = value });
}
