// QuestPDF stand-in (SolvoRa, stubs/QuestPDF): the library-wide settings that Program.cs sets.
// The licence is only recorded; nothing reads it.
using QuestPDF.Infrastructure;

namespace QuestPDF;

public static class Settings
{
    public static LicenseType? License { get; set; }
}
