/*
 * Extends the creation request with three nullable flags, so an update carries every creation key
 * plus FLG_ANIMAL_ABATE, FLG_ANIMAL_MORTO and FLG_ANIMAL_VENDIDO. Each flag is read through
 * ConverterBoolUtilities, like the flags in the returned shape.
 */
using SolvoRa.Domain.Utilities;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.AnimalServicoCorte
{
    public class UpdateAnimalServicoCorteDto : CreateAnimalServicoCorteDto
    {
        [JsonConverter(typeof(ConverterBoolUtilities))]
        [JsonPropertyName("FLG_ANIMAL_ABATE")]
        public bool? FLG_ANIMAL_ABATE { get; set; }

        [JsonConverter(typeof(ConverterBoolUtilities))]
        [JsonPropertyName("FLG_ANIMAL_MORTO")]
        public bool? FLG_ANIMAL_MORTO { get; set; }

        [JsonConverter(typeof(ConverterBoolUtilities))]
        [JsonPropertyName("FLG_ANIMAL_VENDIDO")]
        public bool? FLG_ANIMAL_VENDIDO { get; set; }    

       
    }
}
