/*
 * Holds a pruning-purpose lookup entry as an input DTO and as a JSON response with the same key
 * and description.
 */
namespace SolvoRa.Application.Dtos.ProdutivoCafeicultura;

public class FinalidadePodaDto : BaseDto
{
    public int? COD_FINALIDADE_PODA { get; set; }
    public string? DSC_FINALIDADE { get; set; }
}

public class FinalidadePodaReturnDto : BaseReturnDto
{
    [JsonPropertyName("COD_FINALIDADE_PODA")]
    public int? CodFinalidadePoda { get; set; }

    [JsonPropertyName("DSC_FINALIDADE")] public string? DscFinalidadePoda { get; set; }
}
