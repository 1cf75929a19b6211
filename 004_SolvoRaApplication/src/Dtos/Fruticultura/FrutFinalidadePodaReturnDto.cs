/*
 * Output shape for a pruning purpose, exposing key and description under the upper-case JSON
 * names.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Fruticultura;

public class FrutFinalidadePodaReturnDto : BaseReturnDto
{
    [JsonPropertyName("COD_FRUT_FINALIDADE_PODA")]
    public int? CodFrutFinalidadePoda { get; set; }

    [JsonPropertyName("DSC_FINALIDADE")]
    public string? DscFinalidade { get; set; }
}
