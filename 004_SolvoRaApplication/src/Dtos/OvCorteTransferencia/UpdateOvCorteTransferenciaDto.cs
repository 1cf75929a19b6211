/*
 * Update request with every field of the create request plus optional category keys for the origin
 * and destination batches.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.OvCorteTransferencia;

public class UpdateOvCorteTransferenciaDto : CreateOvCorteTransferenciaDto
{
    [JsonPropertyName("COD_CAT_LOTE_DESTINO")]
    public Guid? COD_CAT_LOTE_DESTINO { get; set; }
    [JsonPropertyName("COD_CAT_LOTE_ORIGEM")]
    public Guid? COD_CAT_LOTE_ORIGEM { get; set; }
}
