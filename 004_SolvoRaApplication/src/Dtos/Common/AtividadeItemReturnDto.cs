/*
 * Links an Atividade to an Item in a JSON result, with each side as a Guid code and a nested
 * object. Two non-nullable flags, FLG_RATEIO and FLG_BLOQUEAR_LANCAMENTO, stay false when the
 * input omits them.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Common;

public class AtividadeItemReturnDto : BaseReturnDto
{
    [JsonPropertyName("COD_ATIVIDADE_ITEM")] public int? CodAtividadeItem { get; set; }
    [JsonPropertyName("COD_ATIVIDADE")] public Guid CodAtividade { get; set; }
    [JsonPropertyName("ATIVIDADE")] public AtividadeReturnDto Atividade { get; set; }
    [JsonPropertyName("COD_ITEM")] public Guid CodItem { get; set; }
    [JsonPropertyName("ITEM")] public ItemReturnDto Item { get; set; }

    [JsonPropertyName("FLG_RATEIO")] public bool FlgRateio { get; set; }
    [JsonPropertyName("FLG_BLOQUEAR_LANCAMENTO")] public bool FlgBloquearLancamento { get; set; }
}
