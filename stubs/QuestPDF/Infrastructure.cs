// QuestPDF stand-in (SolvoRa, stubs/QuestPDF): the types of QuestPDF.Infrastructure that
// Program.cs and Reports/AgendaReport.cs name.
namespace QuestPDF.Infrastructure;

public enum LicenseType
{
    Community
}

public enum Unit
{
    Centimetre
}

/// <summary>A document that composes its pages into the container GeneratePdf hands it.</summary>
public interface IDocument
{
    DocumentMetadata GetMetadata();
    void Compose(IDocumentContainer container);
}

public interface IDocumentContainer
{
}

public class DocumentMetadata
{
    public static DocumentMetadata Default => new();
}

/// <summary>A slot of the layout that takes one element; the fluent calls fill it.</summary>
public interface IContainer
{
}

public interface ITableCellContainer : IContainer
{
}

/// <summary>Font size, family, weight and slant; unset values come from the page's default style.</summary>
public record TextStyle
{
    public static TextStyle Default => new();

    internal float? Size { get; init; }
    internal string? Family { get; init; }
    internal bool? IsBold { get; init; }
    internal bool? IsItalic { get; init; }

    internal TextStyle Over(TextStyle basis) => new()
    {
        Size = Size ?? basis.Size,
        Family = Family ?? basis.Family,
        IsBold = IsBold ?? basis.IsBold,
        IsItalic = IsItalic ?? basis.IsItalic
    };
}
