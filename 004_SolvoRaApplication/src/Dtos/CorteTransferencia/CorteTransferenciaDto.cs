/*
 * Returned transfer between two lots; the property names equal their JSON keys, so the attributes
 * only pin the exact casing on the wire.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.CorteTransferencia
{
    public class CorteTransferenciaDto : BaseReturnDto
    {
        [JsonPropertyName("COD_LOTE_ORIGEM")]
        public Guid COD_LOTE_ORIGEM { get; set; }

        [JsonPropertyName("COD_LOTE_DESTINO")]
        public Guid COD_LOTE_DESTINO { get; set; }

        [JsonPropertyName("COD_CAT_LOTE_ORIGEM")]
        public Guid COD_CAT_LOTE_ORIGEM { get; set; }

        [JsonPropertyName("COD_CAT_LOTE_DESTINO")]
        public Guid COD_CAT_LOTE_DESTINO { get; set; }

        /// <summary>
        /// Quantity moved from the origin lot to the destination lot.
        /// </summary>
        [JsonPropertyName("NU_QTD_TRANSFERIDA")]
        public int NU_QTD_TRANSFERIDA { get; set; }

        [JsonPropertyName("DAT_TRANSFERENCIA")]
        public DateTime DAT_TRANSFERENCIA { get; set; }

        /// <summary>
        /// Nullable flags, so null can be sent apart from true and false for both origin and
        /// destination.
        /// </summary>
        [JsonPropertyName("ORIGEM_EXCLUIDO")]
        public bool? ORIGEM_EXCLUIDO { get; set; }

        [JsonPropertyName("DESTINO_EXCLUIDO")]
        public bool? DESTINO_EXCLUIDO { get; set; }
    }
}
