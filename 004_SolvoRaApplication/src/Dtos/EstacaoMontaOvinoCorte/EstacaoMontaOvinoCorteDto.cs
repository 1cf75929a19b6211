/*
 * Returned sheep breeding season, using EstacaoMontaCorteDto's JSON keys through PascalCase
 * properties; here the name is nullable.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.EstacaoMontaOvinoCorte
{
    public class EstacaoMontaOvinoCorteDto : BaseReturnDto
    {
        /// <summary>
        /// The property name differs from its key, so it is read and written as
        /// COD_CORTE_ESTACAO_MONTA.
        /// </summary>
        [JsonPropertyName("COD_CORTE_ESTACAO_MONTA")]
        public int? CodOvCorteEstacaoMonta { get; set; }

        [JsonPropertyName("COD_PROPRIEDADE")]
        public Guid CodPropriedade { get; set; }

        [JsonPropertyName("DAT_INICIO")]
        public DateTime? DatInicio { get; set; }

        [JsonPropertyName("DAT_TERMINO")]
        public DateTime? DatTermino { get; set; }

        [JsonPropertyName("NM_ESTACAO_MONTA")]
        public string? NmEstacaoMonta { get; set; }
    }
}
