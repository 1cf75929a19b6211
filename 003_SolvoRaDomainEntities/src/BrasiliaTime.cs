using System.Runtime.InteropServices;

public static class BrasiliaTime
{
    // Define o fuso horário de Brasília
    private static readonly TimeZoneInfo BrasiliaTimeZone = TimeZoneInfo.FindSystemTimeZoneById(
        RuntimeInformation.IsOSPlatform(OSPlatform.Windows) ? "E. South America Standard Time" : "America/Sao_Paulo");

    // Propriedade estática para obter a hora atual em Brasília
    public static DateTime Now => TimeZoneInfo.ConvertTimeFromUtc(DateTime.UtcNow, BrasiliaTimeZone);

    // Converte uma data para o horário de Brasília
    public static DateTime ToBrasiliaTime(DateTime sourceDateTime)
    {
        // Verifica se a data está no UTC
        DateTime utcDateTime;
        // Unspecified values are taken as already being UTC, so a local wall-clock time of unknown
        // kind gets shifted again by the Brasília offset.
        if (sourceDateTime.Kind == DateTimeKind.Unspecified)
        {
            utcDateTime = DateTime.SpecifyKind(sourceDateTime, DateTimeKind.Utc);
        }
        else if (sourceDateTime.Kind == DateTimeKind.Local)
        {
            utcDateTime = sourceDateTime.ToUniversalTime();
        }
        else
        {
            utcDateTime = sourceDateTime;  // Já é UTC
        }

        // The zone is looked up once, using the Windows ID or the IANA ID depending on the OS; if
        // neither exists, the type initializer throws.
        return TimeZoneInfo.ConvertTimeFromUtc(utcDateTime, BrasiliaTimeZone);
    }
}
