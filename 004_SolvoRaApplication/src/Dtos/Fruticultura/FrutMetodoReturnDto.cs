/*
 * Output shape for a control method, keeping the input DTO's upper-case JSON names.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Fruticultura;

public class FrutMetodoReturnDto : BaseReturnDto
{
    [JsonPropertyName("COD_FRUT_METODO")]
    public int? CodFrutMetodo { get; set; }

    [JsonPropertyName("DSC_METODO")]
    public string DscMetodo { get; set; }
}
