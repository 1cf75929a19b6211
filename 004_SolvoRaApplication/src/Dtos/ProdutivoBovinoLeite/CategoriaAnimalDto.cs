/*
 * Holds two animal-category shapes. CategoriaAnimalDto uses uppercase property names that match
 * its JSON keys and adds NM_CATEGORIA and COD_CORTE_ANIMAL_CATEGORIA. CategoriaAnimalReturnDto
 * maps PascalCase properties to the same keys for code, name and sex only; it is the shape
 * embedded in AnimalReturnDto.CategoriaAnimal.
 */
using SolvoRa.Domain.Entities.ProdutivoBovinoLeite;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.ProdutivoBovinoLeite
{
    public class CategoriaAnimalDto : BaseDto
    {
        [JsonPropertyName("COD_CATEGORIA_ANIMAL")]
        public int? COD_CATEGORIA_ANIMAL { get; set; }

        [JsonPropertyName("DSC_NOME")]
        public string? DSC_NOME { get; set; }

        [JsonPropertyName("FLG_SEXO")]
        public string? FLG_SEXO { get; set; }

        [JsonPropertyName("NM_CATEGORIA")]
        public string? NM_CATEGORIA { get; set; }

        [JsonPropertyName("COD_CORTE_ANIMAL_CATEGORIA")]
        public int? COD_CORTE_ANIMAL_CATEGORIA { get; set; }
    }

    public class CategoriaAnimalReturnDto : BaseDto
    {
        [JsonPropertyName("COD_CATEGORIA_ANIMAL")]
        public int? CodCategoriaAnimal { get; set; }

        [JsonPropertyName("DSC_NOME")]
        public string DscNome { get; set; }

        [JsonPropertyName("FLG_SEXO")]
        public string? FlgSexo { get; set; }
    }
}
