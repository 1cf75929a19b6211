namespace SolvoRa.WebAPI.Models;

/// <summary>
/// Input for AgendaReport: a month label for the title, the rows to list and the issue time for the
/// footer.
/// </summary>
public record AgendaReportData(string MesReferencia, List<AgendaItem> Itens, DateTime EmitidoEm);
