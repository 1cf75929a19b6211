/*
 * Pairs a nullable int code with the name NM_TIPO_MOVIMENTACAO under upper-case wire names, on top
 * of the members of BaseReturnDto.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Talhao;

public class TipoMovimentacaoTalhaoReturnDto : BaseReturnDto
{
    [JsonPropertyName("COD_TIPO_MOVIMENTACAO_TALHAO")]
    public int? CodTipoMovimentacaoTalhao { get; set; }
    [JsonPropertyName("NM_TIPO_MOVIMENTACAO")]
    public string NmTipoMovimentacao { get; set; }
}
