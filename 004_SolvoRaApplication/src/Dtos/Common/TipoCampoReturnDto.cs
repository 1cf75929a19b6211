/*
 * Returns a field-type code, name and the string under DS_MARCARA.
 */
using System.Text.Json.Serialization;
namespace SolvoRa.Application.Dtos.Common;

public class TipoCampoReturnDto : BaseReturnDto
{
    [JsonPropertyName("COD_TIPO_CAMPO")]
    public int CodTipoCampo { get; set; }

    [JsonPropertyName("NM_TIPO_CAMPO")]
    public string NmTipoCampo { get; set; }

    [JsonPropertyName("DS_MARCARA")]
    public string DsMarcara { get; set; }
}
