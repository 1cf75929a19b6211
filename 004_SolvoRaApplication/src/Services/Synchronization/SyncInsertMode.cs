namespace SolvoRa.Application.Services.Synchronization;

/// <summary>
/// AsyncLocal garante que o valor não vaza entre requests paralelas.
/// </summary>
public static class SyncInsertMode
{
    /// <summary>
    /// When true, sync inserts are meant to run one row at a time; the value flows with the async
    /// context.
    /// </summary>
    public static readonly AsyncLocal<bool> OneByOne = new();
}
