/*
 * A code-and-name lookup in two shapes: the input class with column-style names, and the return
 * class that maps PascalCase properties to the same JSON names.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.ProdutivoBovinoLeite;
public class SituacaoCoberturaDto : BaseDto
{
    public Int32? COD_SITUACAO_COBERTURA { get; set; }
    public String? DSC_NOME { get; set; }
}

public class SituacaoCoberturaReturnDto : BaseReturnDto
{
    [JsonPropertyName("COD_SITUACAO_COBERTURA")]
    public Int32? CodSituacaoCobertura { get; set; }
    [JsonPropertyName("DSC_NOME")]
    public String? DscNome { get; set; }
}
