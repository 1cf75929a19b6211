/*
 * Result form of a Conversao under upper-case JSON keys. It mirrors ConversaoDto, except that the
 * UnidadeMedida code is a nullable Guid and the nested object is an UnidadeMedidaReturnDto. The
 * keys come from System.Text.Json attributes only.
 */
using System.Text.Json.Serialization;
using Newtonsoft.Json;

namespace SolvoRa.Application.Dtos.Common
{
    public class ConversaoReturnDto : BaseReturnDto
    {
        [JsonPropertyName("COD_CONVERSAO")] public int CodConversao { get; set; }
        [JsonPropertyName("NM_CONVERSAO")] public string NmConversao { get; set; }
        [JsonPropertyName("VL_EQUIVALENCIA")] public decimal? VlEquivalencia { get; set; }
        [JsonPropertyName("DS_SIMBOLO")] public string DsSimbolo { get; set; }
        [JsonPropertyName("CD_UNIDADE_MEDIDA")] public Guid? CdUnidadeMedida { get; set; }
        [JsonPropertyName("UNIDADE_MEDIDA")] public UnidadeMedidaReturnDto UnidadeMedida { get; set; }

    }
}
