/*
 * Species as returned to clients: the optional integer key and the name.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.PisciEspecie;

public class PisciEspecieDto : BaseReturnDto
{
    [JsonPropertyName("COD_ESPECIE")]
    public int? CodPisciEspecie { get; set; }
    [JsonPropertyName("NM_ESPECIE")]
    public string? NmEspecie { get; set; }
}
