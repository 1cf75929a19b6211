/*
 * Response shape for one transfer between batches: origin and destination batches with their
 * category keys, the quantity moved and the date.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.OvCorteTransferencia;

public class OvCorteTransferenciaDto : BaseReturnDto
{
    /// <summary>
    /// These flags are nullable, so null means the value was not set, which is distinct from false.
    /// </summary>
    [JsonPropertyName("ORIGEM_EXCLUIDO")]
    public bool? ORIGEM_EXCLUIDO { get; set; }
    [JsonPropertyName("DESTINO_EXCLUIDO")]
    public bool? DESTINO_EXCLUIDO { get; set; }
    [JsonPropertyName("COD_CORTE_TRANSFERENCIA")]
    public int? CodOvCorteTransferencia { get; set; }
    [JsonPropertyName("COD_LOTE_ORIGEM")]
    public Guid CodLoteOrigem { get; set; }
    [JsonPropertyName("COD_LOTE_DESTINO")]
    public Guid CodLoteDestino { get; set; }
    [JsonPropertyName("COD_CAT_LOTE_ORIGEM")]
    public Guid CodCatLoteOrigem { get; set; }
    [JsonPropertyName("COD_CAT_LOTE_DESTINO")]
    public Guid CodCatLoteDestino { get; set; }
    [JsonPropertyName("NU_QTD_TRANSFERIDA")]
    public int NuQtdTransferida { get; set; }
    [JsonPropertyName("DAT_TRANSFERENCIA")]
    public DateTime DatTransferencia { get; set; }
}
