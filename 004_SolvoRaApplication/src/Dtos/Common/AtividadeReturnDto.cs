/*
 * Describes an Atividade under upper-case JSON keys: its integer code, an optional
 * CO_ATIVIDADE_REZOLVE code, its name and its type code. Each of its four nullable flags goes
 * through ConverterBoolUtilities, so their JSON form depends on that converter.
 */
using System.Text.Json.Serialization;
using SolvoRa.Domain.Utilities;

namespace SolvoRa.Application.Dtos.Common
{
    public class AtividadeReturnDto : BaseDto
    {
        /// <summary>
        /// The key here is CD_ATIVIDADE, while the link DTOs send an Atividade's Guid code under
        /// COD_ATIVIDADE.
        /// </summary>
        [JsonPropertyName("CD_ATIVIDADE")] public int CodAtividade { get; set; }
        [JsonPropertyName("CO_ATIVIDADE_REZOLVE")] public int? CoAtividadeRezolve { get; set; }
        [JsonPropertyName("NM_ATIVIDADE")] public string NmAtividade { get; set; }
        [JsonPropertyName("FLG_TIPO_ATIVIDADE")] public string FlgTipoAtividade { get; set; }
        [JsonPropertyName("FLG_INDICADOR_ISA")]
        [JsonConverter(typeof(ConverterBoolUtilities))]
        public bool? FlgIndicadorIsa { get; set; }
        [JsonPropertyName("FLG_SAFRA")]
        [JsonConverter(typeof(ConverterBoolUtilities))]
        public bool? FlgSafra { get; set; }
        [JsonPropertyName("FLG_AGROINDUSTRIA")]
        [JsonConverter(typeof(ConverterBoolUtilities))]
        public bool? FlgAgroindustria { get; set; }
        [JsonPropertyName("ST_ATIVO")]
        [JsonConverter(typeof(ConverterBoolUtilities))]
        public bool? StAtivo { get; set; }
    }
}
