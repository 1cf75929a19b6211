/*
 * Holds a harvest-type lookup entry as an input DTO and a JSON response DTO that share the
 * COD_TIPO_COLHEITA and NM_TP_COLHEITA names.
 */
namespace SolvoRa.Application.Dtos.ProdutivoCafeicultura;

public class TipoColheitaDto : BaseDto
{
    public int? COD_TIPO_COLHEITA { get; set; }
    public string? NM_TP_COLHEITA { get; set; }
}

public class TipoColheitaReturnDto : BaseReturnDto
{
    [JsonPropertyName("COD_TIPO_COLHEITA")] public int? CodTipoColheita { get; set; }
    [JsonPropertyName("NM_TP_COLHEITA")] public string? NmTpColheita { get; set; }
}
