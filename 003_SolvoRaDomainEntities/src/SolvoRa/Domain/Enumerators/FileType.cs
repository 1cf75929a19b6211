/*
 * Kinds of file content, with implicit values counting up from zero (Image 0, Archive 6).
 */
namespace SolvoRa.Domain.Enumerators;

public enum FileType
{
    Image,
    Video,
    Audio,
    Document,
    Spreadsheet,
    Presentation,
    Archive
}
