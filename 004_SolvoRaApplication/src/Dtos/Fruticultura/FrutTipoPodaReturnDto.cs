/*
 * Returned pruning type, serialized with System.Text.Json as COD_FRUT_TIPO_PODA and NM_PODA.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Fruticultura;

public class FrutTipoPodaReturnDto : BaseReturnDto
{
    [JsonPropertyName("COD_FRUT_TIPO_PODA")]
    public int? CodFrutTipoPoda { get; set; }

    [JsonPropertyName("NM_PODA")]
    public string? NmPoda { get; set; }
}
