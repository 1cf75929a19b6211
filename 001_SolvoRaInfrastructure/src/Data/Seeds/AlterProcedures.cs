namespace SolvoRa.Infrastructure.Data.Seeds;

/// <summary>
/// Procedures the later migrations alter; the script is CREATE OR ALTER, so it is the same text.
/// </summary>
internal static class AlterProcedures
{
    public const string EXECUTAR_INDICADORES = SqlProcedures.EXECUTAR_INDICADORES;
}
