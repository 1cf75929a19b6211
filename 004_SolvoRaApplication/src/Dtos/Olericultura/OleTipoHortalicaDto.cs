/*
 * Hortaliça type with a nullable integer code and a nullable name, on top of BaseDto.
 */
using SolvoRa.Application.Dtos;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Olericultura
{
    public class OleTipoHortalicaDto : BaseDto
    {
        [JsonPropertyName("COD_TIPO_HORTALICA")]
        public int? COD_TIPO_HORTALICA { get; set; }

        [JsonPropertyName("NM_TIPO_HORTALICA")]
        public string? NM_TIPO_HORTALICA { get; set; }
    }
}
