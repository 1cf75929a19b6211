/*
 * Output shape for a rainfall record, exposing the same upper-case JSON keys as the input plus an
 * optional nested property object.
 */
using SolvoRa.Application.Dtos.Propriedade;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Fruticultura;

public class FrutControlePluviometricoReturnDto : BaseReturnDto
{
    [JsonPropertyName("COD_CONTROLE_PLUVIOMETRICO")]
    public int? CodFrutControlePluviometrico { get; set; }

    [JsonPropertyName("DAT_CONTROLE")]
    public DateTime DatControle { get; set; }

    [JsonPropertyName("VOLUME")]
    public decimal Volume { get; set; }

    /// <summary>
    /// Nullable, so a rainfall record can be returned with no property attached.
    /// </summary>
    [JsonPropertyName("COD_PROPRIEDADE")]
    public Guid? CodPropriedade { get; set; }

    [JsonPropertyName("PROPRIEDADE")]
    public PropriedadeReturnDto? Propriedade { get; set; }
}
