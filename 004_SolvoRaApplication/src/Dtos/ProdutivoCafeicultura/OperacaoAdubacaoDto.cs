/*
 * Holds a fertilization-operation lookup entry: an input DTO with raw column names and a response
 * DTO that maps the same key and name to JSON.
 */
namespace SolvoRa.Application.Dtos.ProdutivoCafeicultura;

public class OperacaoAdubacaoDto : BaseDto
{
    public int? COD_OPERACAO_ADUBACAO { get; set; }
    public string? NM_OPERACAO_ADUBACAO { get; set; }
}
public class OperacaoAdubacaoReturnDto : BaseReturnDto
{
    [JsonPropertyName("COD_OPERACAO_ADUBACAO")]
    public int? CodOperacaoAdubacao { get; set; }
    [JsonPropertyName("NM_OPERACAO_ADUBACAO")]
    public string? NmOperacaoAdubacao { get; set; }
}
