/*
 * Holds a pruning-type lookup entry as an input DTO and a JSON response DTO keyed by
 * COD_TIPO_PODA.
 */
namespace SolvoRa.Application.Dtos.ProdutivoCafeicultura;

public class TipoPodaDto : BaseDto
{
    public int? COD_TIPO_PODA { get; set; }
    public string? NM_PODA { get; set; }
}

public class TipoPodaReturnDto : BaseReturnDto
{
    [JsonPropertyName("COD_TIPO_PODA")] public int? CodTipoPoda { get; set; }

    [JsonPropertyName("NM_PODA")] public string? NmPoda { get; set; }
}
