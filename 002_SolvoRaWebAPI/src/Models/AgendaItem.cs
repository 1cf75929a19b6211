namespace SolvoRa.WebAPI.Models;

/// <summary>
/// One scheduled visit, printed by AgendaReport as a table row with its visit date and two phone
/// fields.
/// </summary>
public record AgendaItem(string Propriedade, string Produtor, DateTime DataVisita, string Telefone, string Celular);
