/*
 * Output shape for the post-harvest insumo link: both keys plus optional nested insumo and
 * post-harvest objects, serialized under the same upper-case names as the input link.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Fruticultura;

public class FrutInsumoPosColheitaReturnDto : BaseReturnDto
{
    [JsonPropertyName("COD_FRUT_INSUMO_POS_COLHEITA")]
    public int? CodFrutInsumoPosColheita { get; set; }

    [JsonPropertyName("COD_FRUT_INSUMO")]
    public Guid CodFrutInsumo { get; set; }

    [JsonPropertyName("COD_FRUT_POS_COLHEITA")]
    public Guid CodFrutPosColheita { get; set; }

    [JsonPropertyName("FRUT_INSUMO")]
    public FrutInsumoReturnDto? FrutInsumo { get; set; }

    [JsonPropertyName("FRUT_POS_COLHEITA")]
    public FrutPosColheitaReturnDto? FrutPosColheita { get; set; }
}
