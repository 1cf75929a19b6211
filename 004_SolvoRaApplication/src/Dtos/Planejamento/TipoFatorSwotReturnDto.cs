/*
 * Returns a SWOT factor type's code and description under upper-case JSON keys.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Planejamento;

public class TipoFatorSwotReturnDto : BaseReturnDto
{
    [JsonPropertyName("COD_TIPO_FATOR_SWOT")]
    public int? CodTipoFatorSwot { get; set; }

    [JsonPropertyName("DSC_TIPO_FATOR_SWOT")]
    public string? DscTipoFatorSwot { get; set; }
}
