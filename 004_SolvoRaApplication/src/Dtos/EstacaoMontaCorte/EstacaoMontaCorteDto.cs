/*
 * Returned breeding season; unlike the create payload it carries the season code and property
 * code, and its name is declared non-nullable.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.EstacaoMontaCorte
{
    public class EstacaoMontaCorteDto : BaseReturnDto
    {
        [JsonPropertyName("COD_CORTE_ESTACAO_MONTA")]
        public int? COD_CORTE_ESTACAO_MONTA { get; set; }

        /// <summary>
        /// Required Guid here, though the create payload has no property field at all.
        /// </summary>
        [JsonPropertyName("COD_PROPRIEDADE")]
        public Guid COD_PROPRIEDADE { get; set; }

        [JsonPropertyName("DAT_INICIO")]
        public DateTime? DAT_INICIO { get; set; }

        [JsonPropertyName("DAT_TERMINO")]
        public DateTime? DAT_TERMINO { get; set; }

        [JsonPropertyName("NM_ESTACAO_MONTA")]
        public string NM_ESTACAO_MONTA { get; set; }
    }
}
