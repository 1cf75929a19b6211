/*
 * Holds one FIP area's classification, property, type, name, size and recomposition id lists, each
 * bound from JSON under the explicit name its attribute gives.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Requests.Fip;

public class FipAreaRequest : RequestBase
{
    [JsonPropertyName("COD_CLASSIFICACAO")] public Guid CodClassificacao { get; set; }
    /// <summary>
    /// Has no JsonPropertyName, so it binds under the serializer's default name for CodPropriedade.
    /// </summary>
    public Guid CodPropriedade { get; set; }
    [JsonPropertyName("COD_TIPO_AREA")] public int CodFipTipoArea { get; set; }
    [JsonPropertyName("NM_AREA")] public string NmArea { get; set; }
    [JsonPropertyName("NU_AREA")] public decimal? NuArea { get; set; }
    [JsonPropertyName("ESTRATEGIA_RECOMPOSICAO")] public List<Guid>? EstrategiaRecomposicao { get; set; }
    [JsonPropertyName("TECNICA_RECOMPOSICAO")] public List<Guid>? TecnicaRecomposicao { get; set; }
}
