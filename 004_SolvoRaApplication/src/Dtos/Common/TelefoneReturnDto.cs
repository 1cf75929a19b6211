/*
 * Returns a phone number linked to a user and a phone type, each as a Guid key plus an optional
 * nested DTO.
 */
using System.Text.Json.Serialization;
using SolvoRa.Application.Dtos.Usuario;

namespace SolvoRa.Application.Dtos.Common;

public class TelefoneReturnDto : BaseReturnDto
{
    [JsonPropertyName("COD_TELEFONE")]
    public int CodTelefone { get; set; }

    /// <summary>
    /// COD_USUARIO is a non-null Guid here but int? in TelefoneDto, so values cannot be copied
    /// between the two types without conversion.
    /// </summary>
    [JsonPropertyName("COD_USUARIO")]
    public Guid CodUsuario { get; set; }
    
    [JsonPropertyName("USUARIO")]
    public UsuarioReturnDto Usuario { get; set; }

    [JsonPropertyName("DSC_TELEFONE")]
    public string DscTelefone { get; set; }

    [JsonPropertyName("COD_TIPO_TELEFONE")]
    public Guid? CodTipoTelefone { get; set; }
    
    [JsonPropertyName("TIPO_TELEFONE")]
    public TipoTelefoneReturnDto TipoTelefone { get; set; }
}
