/*
 * Guid-keyed counterpart of MotivoDesativacaoTalhaoDto. Each code sits beside its nested return
 * object, and the Pascal-case properties map to upper-case JSON keys.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Talhao;

public class MotivoDesativacaoTalhaoReturnDto : BaseReturnDto
{
    [JsonPropertyName("COD_MOTIVO_DESATIVACAO_TALHAO")]
    public int? CodMotivoDesativacaoTalhao { get; set; }

    [JsonPropertyName("COD_TALHAO")]
    public Guid CodTalhao { get; set; }

    [JsonPropertyName("TALHAO")]
    public TalhaoReturnDto Talhao { get; set; }

    [JsonPropertyName("COD_MOTIVO_DESATIVACAO")]
    public Guid CodMotivoDesativacao { get; set; }

    [JsonPropertyName("MOTIVO_DESATIVACAO")]
    public MotivoDesativacaoReturnDto MotivoDesativacao { get; set; }

    [JsonPropertyName("DAT_DESATIVACAO")]
    public DateTime DatDesativacao { get; set; }

    /// <summary>
    /// The only optional key; the talhao and reason keys are required Guids.
    /// </summary>
    [JsonPropertyName("COD_MOVIMENTACAO_TALHAO")]
    public Guid? CodMovimentacaoTalhao { get; set; }

    [JsonPropertyName("MOVIMENTACAO_TALHAO")]
    public MovimentacaoTalhaoReturnDto MovimentacaoTalhao { get; set; }
}
