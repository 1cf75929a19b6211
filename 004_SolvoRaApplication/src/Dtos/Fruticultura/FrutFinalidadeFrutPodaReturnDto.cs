/*
 * Output shape for the pruning-to-purpose link: both keys plus optional nested pruning and purpose
 * objects, under the same upper-case JSON keys as the input link.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Fruticultura;

public class FrutFinalidadeFrutPodaReturnDto : BaseReturnDto
{
    [JsonPropertyName("COD_FRUT_FINALIDADE_FRUT_PODA")]
    public int? CodFrutFinalidadeFrutPoda { get; set; }

    [JsonPropertyName("COD_FRUT_PODA")]
    public Guid CodFrutPoda { get; set; }

    [JsonPropertyName("COD_FRUT_FINALIDADE_PODA")]
    public Guid CodFrutFinalidadePoda { get; set; }

    [JsonPropertyName("FRUT_PODA")]
    public FrutPodaReturnDto? FrutPoda { get; set; }

    [JsonPropertyName("FRUT_FINALIDADE_PODA")]
    public FrutFinalidadePodaReturnDto? FrutFinalidadePoda { get; set; }
}
