/*
 * Returned strategy with a nested classification and an optional parent strategy of the same type,
 * so strategies form a tree through COD_ESTRATEGIA_PAI.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Fip
{
    public class FipEstrategiaReturnDto : BaseReturnDto
    {
        [JsonPropertyName("COD_ESTRATEGIA")]
        public int? CodFipEstrategia { get; set; }

        [JsonPropertyName("COD_CLASSIFICACAO")]
        public Guid CodClassificacao { get; set; }

        [JsonPropertyName("FIP_CLASSIFICACAO")]
        public FipClassificacaoReturnDto FipClassificacao { get; set; }

        [JsonPropertyName("COD_ESTRATEGIA_PAI")]
        public Guid? CodEstrategiaPai { get; set; }

        /// <summary>
        /// Self-typed nesting: a parent chain that loops back on itself makes default
        /// System.Text.Json serialization fail once the depth exceeds 64.
        /// </summary>
        [JsonPropertyName("FIP_ESTRATEGIA")]
        public FipEstrategiaReturnDto FipEstrategia { get; set; }

        [JsonPropertyName("DSC_ESTRATEGIA")]
        public string? DscEstrategia { get; set; }
    }
}
