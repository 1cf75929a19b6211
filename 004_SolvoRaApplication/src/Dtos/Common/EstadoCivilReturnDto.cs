/*
 * Gives an EstadoCivil's optional integer code and its description under upper-case JSON keys.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Common
{
	public class EstadoCivilReturnDto : BaseDto
    {
        [JsonPropertyName("COD_ESTADO_CIVIL")] public int? CodEstadoCivil { get; set; }
        [JsonPropertyName("DSC_ESTADO_CIVIL")] public string DscEstadoCivil { get; set; }
    }
}
