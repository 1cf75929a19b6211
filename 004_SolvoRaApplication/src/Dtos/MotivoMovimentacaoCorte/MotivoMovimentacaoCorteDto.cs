/*
 * Returned movement reason carrying the same three JSON keys as the create request.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.MotivoMovimentacaoCorte;

public class MotivoMovimentacaoCorteDto : BaseReturnDto
{
    [JsonPropertyName("COD_CORTE_MOTIVO_MOVIMENTACAO")]
    public int? COD_CORTE_MOTIVO_MOVIMENTACAO { get; set; }

    [JsonPropertyName("DSC_MOTIVO")]
    public string DSC_MOTIVO { get; set; }

    [JsonPropertyName("COD_CORTE_TIPO_MOVIMENTACAO")]
    public Guid COD_CORTE_TIPO_MOVIMENTACAO { get; set; }
}
