/*
 * Create payload for a breeding season: start, end and name, all nullable, so each may be omitted
 * from the request.
 */
using SolvoRa.Application.Requests;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.EstacaoMontaCorte
{
    public class CreateEstacaoMontaCorteDto : RequestBase
    {
        [JsonPropertyName("DAT_INICIO")]
        public DateTime? DAT_INICIO { get; set; }

        [JsonPropertyName("DAT_TERMINO")]
        public DateTime? DAT_TERMINO { get; set; }

        [JsonPropertyName("NM_ESTACAO_MONTA")]
        public string? NM_ESTACAO_MONTA { get; set; }
    }
}
