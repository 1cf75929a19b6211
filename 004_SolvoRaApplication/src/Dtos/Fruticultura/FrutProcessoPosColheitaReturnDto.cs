/*
 * Returned link between a post-harvest record and a process: an optional int code of its own, Guid
 * references to both sides, and optional nested FrutProcesso and FrutPosColheita records.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Fruticultura;

public class FrutProcessoPosColheitaReturnDto : BaseReturnDto
{
    [JsonPropertyName("COD_FRUT_PROCESSO_POS_COLHEITA")]
    public int? CodFrutProcessoPosColheita { get; set; }

    [JsonPropertyName("COD_FRUT_PROCESSO")]
    public Guid CodFrutProcesso { get; set; }

    [JsonPropertyName("COD_FRUT_POS_COLHEITA")]
    public Guid CodFrutPosColheita { get; set; }

    [JsonPropertyName("FRUT_PROCESSO")]
    public FrutProcessoReturnDto? FrutProcesso { get; set; }

    [JsonPropertyName("FRUT_POS_COLHEITA")]
    public FrutPosColheitaReturnDto? FrutPosColheita { get; set; }
}
