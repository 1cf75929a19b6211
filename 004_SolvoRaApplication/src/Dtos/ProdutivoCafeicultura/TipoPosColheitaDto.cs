/*
 * Holds a post-harvest type lookup entry; the input DTO names its key COD_POS_COLHEITA, while the
 * response serializes it as COD_TIPO_POS_COLHEITA.
 */
namespace SolvoRa.Application.Dtos.ProdutivoCafeicultura;

public class TipoPosColheitaDto : BaseDto
{
    public int? COD_POS_COLHEITA { get; set; }
    public string? NM_TP_POS_COLHEITA { get; set; }
}
public class TipoPosColheitaReturnDto : BaseReturnDto
{
    [JsonPropertyName("COD_TIPO_POS_COLHEITA")]
    public int? CodTipoPosColheita { get; set; }
    [JsonPropertyName("NM_TP_POS_COLHEITA")]
    public string? NmTpPosColheita { get; set; }
}
