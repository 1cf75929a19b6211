/*
 * Request body for moving animals between batches: a count, a required destination batch, and an
 * origin and date that stay null when the client omits them.
 */
using System.Text.Json.Serialization;
using SolvoRa.Application.Requests;

namespace SolvoRa.Application.Dtos.OvCorteTransferencia;

public class CreateOvCorteTransferenciaDto : RequestBase
{
    [JsonPropertyName("NU_QTD_TRANSFERIDA")]
    public int NU_QTD_TRANSFERIDA { get; set; }
    [JsonPropertyName("COD_LOTE_DESTINO")]
    public Guid COD_LOTE_DESTINO { get; set; }
    [JsonPropertyName("COD_LOTE_ORIGEM")]
    public Guid? COD_LOTE_ORIGEM { get; set; }
    [JsonPropertyName("DAT_TRANSFERENCIA")]
    public DateTime? DAT_TRANSFERENCIA { get; set; }
}
