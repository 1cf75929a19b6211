/*
 * Returns a phone-type int code and description under fixed keys.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Common;

public class TipoTelefoneReturnDto : BaseReturnDto
{
    [JsonPropertyName("COD_TIPO_TELEFONE")]
    public int CodTipoTelefone { get; set; }

    [JsonPropertyName("DSC_TIPO_TELEFONE")]
    public string DscTipoTelefone { get; set; }
}
