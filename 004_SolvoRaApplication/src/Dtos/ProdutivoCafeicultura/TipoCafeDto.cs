/*
 * Holds a coffee-type lookup entry as an input DTO and a JSON response DTO that share the
 * COD_TIPO_CAFE and DESC_NOME names.
 */
namespace SolvoRa.Application.Dtos.ProdutivoCafeicultura;

public class TipoCafeDto : BaseDto
{
    
    public int? COD_TIPO_CAFE { get; set; }
    public string? DESC_NOME { get; set; }
}
public class TipoCafeReturnDto : BaseReturnDto
{
    [JsonPropertyName("COD_TIPO_CAFE")]
    public int? CodTipoCafe { get; set; }
    [JsonPropertyName("DESC_NOME")]
    public string? DescNome { get; set; }
}
