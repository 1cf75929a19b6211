/*
 * Returns a MotivoMovimentacao whose type is given both as the CodTipoMovimentacao Guid and,
 * optionally, as a nested TipoMovimentacaoReturnDto that stays null unless assigned. DscMotivo is
 * nullable in this shape.
 */
using SolvoRa.Application.Dtos.Propriedade;
using SolvoRa.Domain.Entities.ProdutivoBovinoLeite;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.ProdutivoBovinoLeite;

public class MotivoMovimentacaoReturnDto : BaseReturnDto
{
    [JsonPropertyName("COD_MOTIVO_MOVIMENTACAO")]
    public int? CodMotivoMovimentacao { get; set; }
    [JsonPropertyName("DSC_MOTIVO")]
    public string? DscMotivo { get; set; }
    [JsonPropertyName("COD_TIPO_MOVIMENTACAO")]
    public Guid CodTipoMovimentacao { get; set; }

    [JsonPropertyName("TIPO_MOVIMENTACAO")]
    public TipoMovimentacaoReturnDto? TipoMovimentacao { get; set; }
}
