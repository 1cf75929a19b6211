/*
 * Create payload for a transfer holding only the two lot codes, the date and the quantity; the
 * category codes arrive with the update payload instead.
 */
using SolvoRa.Application.Requests;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.CorteTransferencia
{
    public class CreateCorteTransferenciaDto : RequestBase
    {
        [JsonPropertyName("COD_LOTE_ORIGEM")]
        public Guid CodLoteOrigem { get; set; }

        [JsonPropertyName("COD_LOTE_DESTINO")]
        public Guid CodLoteDestino { get; set; }

        [JsonPropertyName("DAT_TRANSFERENCIA")]
        public DateTime DatTransferencia { get; set; }

        [JsonPropertyName("NU_QTD_TRANSFERIDA")]
        public int NuQtdTransferida { get; set; }
    }
}
