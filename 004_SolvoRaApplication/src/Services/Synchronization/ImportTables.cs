namespace SolvoRa.Application.Services.Synchronization;

/// <summary>
/// Import table keys whose names are the ResultSynchronizationDto list names (ItemSinc keys).
/// </summary>
internal enum ImportTables
{
    FIP_AREA,
    FIP_ATIVIDADE_REALIZADA,
    FIP_CLASSIFICACAO,
    FIP_ESTRATEGIA,
    FIP_GRUPO_RECOMENDACAO
}
