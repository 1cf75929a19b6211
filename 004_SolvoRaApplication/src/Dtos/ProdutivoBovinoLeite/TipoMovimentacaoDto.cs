/*
 * A code-and-name lookup in two shapes: column-style property names for input, and PascalCase
 * properties written under the same JSON names for return.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.ProdutivoBovinoLeite;

public class TipoMovimentacaoDto : BaseDto
{
    public Int32? COD_TIPO_MOVIMENTACAO { get; set; }
    public String NM_TIPO_MOVIMENTACAO { get; set; }
}

public class TipoMovimentacaoReturnDto : BaseReturnDto
{
    [JsonPropertyName("COD_TIPO_MOVIMENTACAO")]
    public Int32? CodTipoMovimentacao { get; set; }
    [JsonPropertyName("NM_TIPO_MOVIMENTACAO")]
    public String NmTipoMovimentacao { get; set; }
}
