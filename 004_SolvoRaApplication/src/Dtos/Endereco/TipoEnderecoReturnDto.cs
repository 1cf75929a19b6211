/*
 * Returned address type: an int code and description, renamed to upper-case JSON keys.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Endereco;

public class TipoEnderecoReturnDto : BaseDto
{
    [JsonPropertyName("COD_TIPO_ENDERECO")]
    public int CodTipoEndereco { get; set; }

    [JsonPropertyName("DSC_TIPO_ENDERECO")]
    public string DscTipoEndereco { get; set; }
}
