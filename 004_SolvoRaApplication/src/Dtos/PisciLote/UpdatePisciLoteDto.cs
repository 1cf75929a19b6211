using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.PisciLote;

/// <summary>
/// Adds a non-nullable closing date, so an update that omits it binds DateTime.MinValue.
/// </summary>
public class UpdatePisciLoteDto : CreatePisciLoteDto
{
    [JsonPropertyName("DAT_ENCERRAMENTO_LOTE")]
    public DateTime DatEncerramentoLote { set; get; }
}
