/*
 * Create payload for a sheep breeding season, with the same three optional keys as
 * CreateEstacaoMontaCorteDto.
 */
using SolvoRa.Application.Requests;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.EstacaoMontaOvinoCorte
{
    public class CreateEstacaoMontaOvinoCorteDto : RequestBase
    {
        [JsonPropertyName("DAT_INICIO")]
        public DateTime? DAT_INICIO { get; set; }

        [JsonPropertyName("DAT_TERMINO")]
        public DateTime? DAT_TERMINO { get; set; }

        [JsonPropertyName("NM_ESTACAO_MONTA")]
        public string? NM_ESTACAO_MONTA { get; set; }
    }
}
