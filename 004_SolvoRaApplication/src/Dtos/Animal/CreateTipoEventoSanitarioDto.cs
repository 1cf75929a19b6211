/*
 * Adds a single DSC_TIPO_EVENTO_SANITARIO description to whatever RequestBase carries.
 */
using System.Text.Json.Serialization;
using SolvoRa.Application.Requests;

namespace SolvoRa.Application.Dtos.Animal;

public class CreateTipoEventoSanitarioDto : RequestBase
{
    [JsonPropertyName("DSC_TIPO_EVENTO_SANITARIO")]
    public string DSC_TIPO_EVENTO_SANITARIO { get; set; } = default!;
}
