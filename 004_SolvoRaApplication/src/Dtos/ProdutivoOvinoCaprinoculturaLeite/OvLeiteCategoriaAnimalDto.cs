/*
 * Animal category lookup entry with a nullable integer key, a name and a sex code; JSON names
 * match the property names.
 */
using System.Text.Json.Serialization;
namespace SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite;

public class OvLeiteCategoriaAnimalDto : BaseDto
{
    [JsonPropertyName("COD_OV_LEITE_CATEGORIA_ANIMAL")]
    public int? COD_OV_LEITE_CATEGORIA_ANIMAL { get; set; }
    [JsonPropertyName("DSC_NOME")]
    public string DSC_NOME { get; set; }
    [JsonPropertyName("FLG_SEXO")]
    public string FLG_SEXO { get; set; }
}
