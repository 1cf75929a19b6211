/*
 * Returns one user-category link as two non-null Guid keys.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Common;

public class UsuarioCategoriaReturnDto : BaseReturnDto
{
    [JsonPropertyName("COD_USUARIO")]
    public Guid CodUsuario { get; set; }

    [JsonPropertyName("COD_CATEGORIA")]
    public Guid CodCategoria { get; set; }
}
