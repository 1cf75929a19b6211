/*
 * Update payload: every create field plus the origin and destination category codes, under the
 * same keys CorteTransferenciaDto returns.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.CorteTransferencia
{
    public class UpdateCorteTransferenciaDto : CreateCorteTransferenciaDto
    {
        [JsonPropertyName("COD_CAT_LOTE_ORIGEM")]
        public Guid CodCatLoteOrigem { get; set; }

        [JsonPropertyName("COD_CAT_LOTE_DESTINO")]
        public Guid CodCatLoteDestino { get; set; }
    }
}
