/*
 * Gives an Atividade's name, type code and three nullable flags under upper-case JSON keys. It has
 * no code field, and none of its flags carries a converter attribute, unlike AtividadeReturnDto.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Common
{
    public class AtividadePropriedadeReturnDto : BaseReturnDto
    {
        [JsonPropertyName("NM_ATIVIDADE")] public string NmAtividade { get; set; }
        [JsonPropertyName("FLG_SAFRA")] public bool? FlgSafra { get; set; }
        [JsonPropertyName("FLG_TIPO_ATIVIDADE")] public string FlgTipoAtividade { get; set; }
        [JsonPropertyName("FLG_INDICADOR_ISA")] public bool? FlgIndicadorIsa { get; set; }
        [JsonPropertyName("FLG_AGROINDUSTRIA")] public bool? FlgAgroindustria { get; set; }
    }
}
