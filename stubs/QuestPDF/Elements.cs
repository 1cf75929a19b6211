// QuestPDF stand-in (SolvoRa, stubs/QuestPDF): the layout elements behind the fluent calls, measured
// and drawn with PDFsharp. Content that is longer than a page is split between table rows, and the
// table header repeats on each page.
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;
using QuestPDF.Infrastructure;

namespace QuestPDF.Elements;

/// <summary>
/// Layout tree measured and drawn with PDFsharp, not QuestPDF's own SkiaSharp engine: each element
/// reports its size for a given width and then draws into a rectangle, and wrappers hand a shrunk
/// or moved rectangle to their one child. Only tables break across pages, between rows; text or
/// other content taller than a page is not split, whereas QuestPDF splits text by line.
/// </summary>
internal sealed record Ctx(XGraphics G, TextStyle Style);

internal abstract class Element
{
    public abstract XSize Measure(Ctx c, double width);
    public abstract void Draw(Ctx c, XRect r);

    /// <summary>The pieces to draw on successive pages, each fitting the height where it can.</summary>
    public virtual List<Element> Split(Ctx c, double width, double height) => [this];

    protected static XColor ToColor(string hex) => XColor.FromArgb(
        Convert.ToInt32(hex.Substring(1, 2), 16), Convert.ToInt32(hex.Substring(3, 2), 16), Convert.ToInt32(hex.Substring(5, 2), 16));
}

/// <summary>A slot that holds one element (or nothing, taking no space).</summary>
internal sealed class Container : Element, ITableCellContainer
{
    public Element? Owner;
    public Element? Child;
    public int Span = 1;

    public override XSize Measure(Ctx c, double width) => Child?.Measure(c, width) ?? new XSize(0, 0);
    public override void Draw(Ctx c, XRect r) => Child?.Draw(c, r);
    public override List<Element> Split(Ctx c, double width, double height) => Child?.Split(c, width, height) ?? [this];
}

internal abstract class Wrapper : Element
{
    public Container In = new();

    public override XSize Measure(Ctx c, double width) => In.Measure(c, width);
    public override void Draw(Ctx c, XRect r) => In.Draw(c, r);
}

internal sealed class Padding : Wrapper
{
    public double Left, Top, Right, Bottom;

    public override XSize Measure(Ctx c, double width)
    {
        var inner = In.Measure(c, width - Left - Right);
        return new XSize(inner.Width + Left + Right, inner.Height + Top + Bottom);
    }

    public override void Draw(Ctx c, XRect r) =>
        In.Draw(c, new XRect(r.X + Left, r.Y + Top, Math.Max(0, r.Width - Left - Right), Math.Max(0, r.Height - Top - Bottom)));

    public override List<Element> Split(Ctx c, double width, double height) =>
        In.Split(c, width - Left - Right, height - Top - Bottom)
            .Select(piece => (Element)new Padding { Left = Left, Top = Top, Right = Right, Bottom = Bottom, In = new Container { Child = piece } })
            .ToList();
}

internal sealed class Background : Wrapper
{
    public string Color = "#FFFFFF";

    public override void Draw(Ctx c, XRect r)
    {
        c.G.DrawRectangle(new XSolidBrush(ToColor(Color)), r);
        In.Draw(c, r);
    }
}

/// <summary>
/// This stub has only top and bottom edges, while QuestPDF also offers left and right borders.
/// </summary>
internal sealed class Border : Wrapper
{
    public double Top, Bottom;
    public string Color = "#000000";

    public override void Draw(Ctx c, XRect r)
    {
        var brush = new XSolidBrush(ToColor(Color));
        if (Top > 0) c.G.DrawRectangle(brush, new XRect(r.X, r.Y, r.Width, Top));
        if (Bottom > 0) c.G.DrawRectangle(brush, new XRect(r.X, r.Bottom - Bottom, r.Width, Bottom));
        In.Draw(c, r);
    }
}

internal enum Horizontal { Center, Right }
internal enum Vertical { Middle }

internal sealed class Align : Wrapper
{
    public Horizontal? H;
    public Vertical? V;

    public override void Draw(Ctx c, XRect r)
    {
        var size = In.Measure(c, r.Width);
        var width = Math.Min(size.Width, r.Width);
        var x = H == Horizontal.Right ? r.Right - width : H == Horizontal.Center ? r.X + (r.Width - width) / 2 : r.X;
        var y = V == Vertical.Middle ? r.Y + (r.Height - size.Height) / 2 : r.Y;
        In.Draw(c, new XRect(x, y, width, size.Height));
    }
}

internal sealed class ExtendHorizontal : Wrapper
{
    public override XSize Measure(Ctx c, double width) => new(width, In.Measure(c, width).Height);
}

internal sealed class FixedHeight : Wrapper
{
    public double Height;

    public override XSize Measure(Ctx c, double width) => new(In.Measure(c, width).Width, Height);
    public override void Draw(Ctx c, XRect r) => In.Draw(c, new XRect(r.X, r.Y, r.Width, Height));
}

internal sealed class Column : Element
{
    public List<Container> Items = [];

    public override XSize Measure(Ctx c, double width)
    {
        var sizes = Items.Select(i => i.Measure(c, width)).ToList();
        return new XSize(sizes.Count == 0 ? 0 : sizes.Max(s => s.Width), sizes.Sum(s => s.Height));
    }

    public override void Draw(Ctx c, XRect r)
    {
        var y = r.Y;
        foreach (var item in Items)
        {
            var height = item.Measure(c, r.Width).Height;
            item.Draw(c, new XRect(r.X, y, r.Width, height));
            y += height;
        }
    }
}

internal sealed class Row : Element
{
    public List<(Container Item, bool Constant, double Size)> Items = [];

    private List<double> Widths(double width)
    {
        var free = Math.Max(0, width - Items.Where(i => i.Constant).Sum(i => i.Size));
        var relative = Items.Where(i => !i.Constant).Sum(i => i.Size);
        return Items.Select(i => i.Constant ? i.Size : relative == 0 ? 0 : free * i.Size / relative).ToList();
    }

    public override XSize Measure(Ctx c, double width)
    {
        var widths = Widths(width);
        return new XSize(width, Items.Select((i, n) => i.Item.Measure(c, widths[n]).Height).DefaultIfEmpty(0).Max());
    }

    public override void Draw(Ctx c, XRect r)
    {
        var widths = Widths(r.Width);
        var x = r.X;
        for (var n = 0; n < Items.Count; n++)
        {
            Items[n].Item.Draw(c, new XRect(x, r.Y, widths[n], r.Height));
            x += widths[n];
        }
    }
}

internal sealed class Table : Element
{
    public List<double> Columns = [];
    public List<Container> HeaderCells = [];
    public List<Container> Cells = [];

    /// <summary>Fills rows left to right, starting a new row where a cell no longer fits.</summary>
    private List<List<Container>> Rows(List<Container> cells)
    {
        var rows = new List<List<Container>>();
        var used = Columns.Count;
        foreach (var cell in cells)
        {
            if (used + cell.Span > Columns.Count)
            {
                rows.Add([]);
                used = 0;
            }
            rows[^1].Add(cell);
            used += cell.Span;
        }
        return rows;
    }

    private List<double> Widths(double width)
    {
        var total = Columns.Sum();
        return Columns.Select(col => width * col / total).ToList();
    }

    private double RowHeight(Ctx c, List<Container> row, List<double> widths)
    {
        double height = 0;
        var col = 0;
        foreach (var cell in row)
        {
            height = Math.Max(height, cell.Measure(c, widths.Skip(col).Take(cell.Span).Sum()).Height);
            col += cell.Span;
        }
        return height;
    }

    public override XSize Measure(Ctx c, double width)
    {
        var widths = Widths(width);
        return new XSize(width, Rows(HeaderCells).Concat(Rows(Cells)).Sum(row => RowHeight(c, row, widths)));
    }

    public override void Draw(Ctx c, XRect r)
    {
        var widths = Widths(r.Width);
        var y = r.Y;
        foreach (var row in Rows(HeaderCells).Concat(Rows(Cells)))
        {
            var height = RowHeight(c, row, widths);
            var (x, col) = (r.X, 0);
            foreach (var cell in row)
            {
                var cellWidth = widths.Skip(col).Take(cell.Span).Sum();
                cell.Draw(c, new XRect(x, y, cellWidth, height));
                x += cellWidth;
                col += cell.Span;
            }
            y += height;
        }
    }

    public override List<Element> Split(Ctx c, double width, double height)
    {
        var widths = Widths(width);
        var room = height - Rows(HeaderCells).Sum(row => RowHeight(c, row, widths));
        var pieces = new List<Element>();
        var current = new List<Container>();
        double used = 0;
        foreach (var row in Rows(Cells))
        {
            var rowHeight = RowHeight(c, row, widths);
            // A single row taller than the room still gets a piece of its own and overflows the
            // page, whereas QuestPDF throws a layout exception when content can never fit.
            if (current.Count > 0 && used + rowHeight > room)
            {
                pieces.Add(new Table { Columns = Columns, HeaderCells = HeaderCells, Cells = current });
                current = [];
                used = 0;
            }
            current.AddRange(row);
            used += rowHeight;
        }
        pieces.Add(new Table { Columns = Columns, HeaderCells = HeaderCells, Cells = current });
        return pieces;
    }
}

internal sealed class Text : Element
{
    public string Value = "";
    public TextStyle Style = TextStyle.Default;

    private XFont Font(Ctx c)
    {
        var style = Style.Over(c.Style);
        var fontStyle = (style.IsBold == true ? XFontStyleEx.Bold : XFontStyleEx.Regular) | (style.IsItalic == true ? XFontStyleEx.Italic : XFontStyleEx.Regular);
        return new XFont(style.Family ?? "Arial", style.Size ?? 12, fontStyle, new XPdfFontOptions(PdfFontEncoding.WinAnsi));
    }

    /// <summary>Breaks the text into lines at spaces so that each line fits the width where it can.</summary>
    private List<string> Lines(Ctx c, XFont font, double width)
    {
        var lines = new List<string>();
        foreach (var paragraph in Value.Split('\n'))
        {
            var line = "";
            foreach (var word in paragraph.Split(' '))
            {
                var longer = line.Length == 0 ? word : line + " " + word;
                if (line.Length > 0 && c.G.MeasureString(longer, font).Width > width + 0.01)
                {
                    lines.Add(line);
                    line = word;
                }
                else
                    line = longer;
            }
            lines.Add(line);
        }
        return lines;
    }

    public override XSize Measure(Ctx c, double width)
    {
        var font = Font(c);
        var lines = Lines(c, font, width);
        return new XSize(lines.Max(l => c.G.MeasureString(l, font).Width), lines.Count * font.GetHeight());
    }

    public override void Draw(Ctx c, XRect r)
    {
        var font = Font(c);
        var y = r.Y;
        foreach (var line in Lines(c, font, r.Width))
        {
            // Every line is drawn in black whatever the style says, unlike QuestPDF, which applies
            // the text style's font color.
            c.G.DrawString(line, font, XBrushes.Black, new XPoint(r.X, y), XStringFormats.TopLeft);
            y += font.GetHeight();
        }
    }
}

/// <summary>An image scaled to the available width, keeping its aspect ratio.</summary>
internal sealed class Image : Element
{
    public string Path = "";
    private XImage? _image;

    private XImage Loaded => _image ??= XImage.FromFile(Path);

    public override XSize Measure(Ctx c, double width) => new(width, width * Loaded.PixelHeight / Loaded.PixelWidth);

    public override void Draw(Ctx c, XRect r) => c.G.DrawImage(Loaded, r.X, r.Y, r.Width, Measure(c, r.Width).Height);
}

/// <summary>Every font family resolves to DejaVu Sans (Debian's fonts-dejavu-core and -extra).</summary>
internal sealed class DejaVuFontResolver : IFontResolver
{
    private const string Folder = "/usr/share/fonts/truetype/dejavu/";
    private static readonly object Gate = new();

    public static void Register()
    {
        lock (Gate)
            GlobalFontSettings.FontResolver ??= new DejaVuFontResolver();
    }

    /// <summary>
    /// The requested family name is ignored and mapped to DejaVu Sans in a fixed folder, unlike
    /// QuestPDF, which looks the family up among registered and system fonts.
    /// </summary>
    public FontResolverInfo? ResolveTypeface(string familyName, bool isBold, bool isItalic)
    {
        var face = "DejaVuSans" + (isBold ? "-Bold" : "");
        var slanted = face + (isBold ? "Oblique" : "-Oblique");
        // Without the oblique file (fonts-dejavu-extra), PDFsharp slants the upright face.
        return File.Exists(Folder + slanted + ".ttf") || !isItalic
            ? new FontResolverInfo(isItalic ? slanted : face)
            : new FontResolverInfo(face, false, true);
    }

    public byte[]? GetFont(string faceName) => File.ReadAllBytes(Folder + faceName + ".ttf");
}
