/*
 * Output shape for an insumo: key and description under the JSON names FrutInsumoDto uses.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Fruticultura;

public class FrutInsumoReturnDto : BaseReturnDto
{
    [JsonPropertyName("COD_FRUT_INSUMO")]
    public int? CodFrutInsumo { get; set; }

    [JsonPropertyName("DSC_INSUMO")]
    public string? DscInsumo { get; set; }
}
