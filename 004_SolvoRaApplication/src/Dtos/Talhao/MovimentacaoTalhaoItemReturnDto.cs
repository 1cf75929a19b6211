/*
 * Guid-keyed form of MovimentacaoTalhaoItemDto, with each key beside its nested return object and
 * upper-case JSON keys. The item's own code stays an int?.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Talhao;

public class MovimentacaoTalhaoItemReturnDto : BaseReturnDto
{
    [JsonPropertyName("COD_MOVIMENTACAO_TALHAO_ITEM")]
    public int? CodMovimentacaoTalhaoItem { get; set; }

    [JsonPropertyName("COD_MOVIMENTACAO_TALHAO")]
    public Guid CodMovimentacaoTalhao { get; set; }

    [JsonPropertyName("MOVIMENTACAO_TALHAO")]
    public MovimentacaoTalhaoReturnDto MovimentacaoTalhao { get; set; }

    [JsonPropertyName("COD_TALHAO")]
    public Guid CodTalhao { get; set; }

    [JsonPropertyName("TALHAO")]
    public TalhaoReturnDto Talhao { get; set; }
}
