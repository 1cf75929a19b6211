/*
 * A code-and-name lookup in two shapes; the return property CodTipoOperacaoMovimentacao is written
 * as COD_TIPO_OPERACAO, matching the input class.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.ProdutivoBovinoLeite;

public class TipoOperacaoMovimentacaoDto : BaseDto
{
    public Int32? COD_TIPO_OPERACAO { get; set; }
    public String DSC_NOME { get; set; }
}

public class TipoOperacaoMovimentacaoReturnDto : BaseReturnDto
{
    [JsonPropertyName("COD_TIPO_OPERACAO")]
    public Int32? CodTipoOperacaoMovimentacao { get; set; }
    [JsonPropertyName("DSC_NOME")]
    public String DscNome { get; set; }
}
