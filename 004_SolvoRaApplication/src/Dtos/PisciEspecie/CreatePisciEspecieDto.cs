/*
 * Carries an optional integer key and a name.
 */
using System.Text.Json.Serialization;
using SolvoRa.Application.Requests;

namespace SolvoRa.Application.Dtos.PisciEspecie;

/// <summary>
/// Request to add a species.
/// </summary>
public class CreatePisciEspecieDto : RequestBase
{
    /// <summary>
    /// Nullable, so a request can leave the key out.
    /// </summary>
    [JsonPropertyName("COD_ESPECIE")]
    public int? CodPisciEspecie { get; set; }

    [JsonPropertyName("NM_ESPECIE")]
    public string? NmEspecie { get; set; }
}
