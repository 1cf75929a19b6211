// QuestPDF stand-in (SolvoRa, stubs/QuestPDF): the page sizes and colours of QuestPDF.Helpers
// that Reports/AgendaReport.cs uses. Colours are hex strings (Material palette values).
namespace QuestPDF.Helpers;

public class PageSize
{
    public float Width { get; }
    public float Height { get; }

    public PageSize(float width, float height)
    {
        Width = width;
        Height = height;
    }
}

public static class PageSizes
{
    // 210 x 297 mm in points.
    public static PageSize A4 => new(595.28f, 841.89f);
}

public static class Colors
{
    public const string White = "#FFFFFF";

    public static class Grey
    {
        public const string Medium = "#9E9E9E";
        public const string Lighten2 = "#EEEEEE";
        public const string Lighten4 = "#F5F5F5";
    }
}
