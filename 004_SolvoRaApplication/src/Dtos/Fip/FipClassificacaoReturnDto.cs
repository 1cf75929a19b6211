/*
 * Returned classification, serialized with System.Text.Json as COD_CLASSIFICACAO and
 * DSC_CLASSIFICACAO.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Fip;

public class FipClassificacaoReturnDto : BaseReturnDto
{
    [JsonPropertyName("COD_CLASSIFICACAO")]
    public int? CodFipClassificacao { get; set; }

    [JsonPropertyName("DSC_CLASSIFICACAO")]
    public string? DscClassificacao { get; set; }
}
