/*
 * Defines the JSON response for a rainfall control record: its key, date and decimal volume, plus
 * an optional property key and the nested property object.
 */
using SolvoRa.Application.Dtos.Propriedade;

namespace SolvoRa.Application.Dtos.ProdutivoCafeicultura;

public class ControlePluviometricoReturnDto : BaseReturnDto
{
    [JsonPropertyName("COD_CONTROLE_PLUVIOMETRICO")]
    public int? CodControlePluviometrico { get; set; }
    [JsonPropertyName("DAT_CONTROLE")] public DateTime DatControle { get; set; }
    [JsonPropertyName("VOLUME")] public decimal Volume { get; set; }
    [JsonPropertyName("COD_PROPRIEDADE")] public Guid? CodPropriedade { get; set; }
    [JsonPropertyName("PROPRIEDADE")] public PropriedadeReturnDto? Propriedade { get; set; }
}
