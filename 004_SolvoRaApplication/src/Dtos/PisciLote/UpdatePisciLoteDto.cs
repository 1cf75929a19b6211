using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.PisciLote;

/// <summary>
/// Adds the closing date; null while the batch is still open.
/// </summary>
public class UpdatePisciLoteDto : CreatePisciLoteDto
{
    [JsonPropertyName("DAT_ENCERRAMENTO_LOTE")]
    public DateTime? DatEncerramentoLote { set; get; }
}
