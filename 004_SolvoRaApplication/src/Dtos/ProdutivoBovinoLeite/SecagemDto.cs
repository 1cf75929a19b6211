/*
 * Two shapes of a Secagem record: SecagemDto names its properties like the JSON columns and keys
 * the animal by Int32, while SecagemReturnDto maps PascalCase properties to those names and
 * carries a Guid animal key plus the nested Animal.
 */
using Newtonsoft.Json;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.ProdutivoBovinoLeite;

public class SecagemDto : BaseDto
{
    public Int32? COD_SECAGEM { get; set; }
    public Int32 COD_ANIMAL { get; set; }
    public DateTime DAT_SECAGEM { get; set; }
    public String? DSC_OBSERVACAO { get; set; }
}

public class SecagemReturnDto : BaseReturnDto
{
    [JsonPropertyName("COD_SECAGEM")]
    public Int32? CodSecagem { get; set; }
    [JsonPropertyName("COD_ANIMAL")]
    public Guid CodAnimal { get; set; }
    [JsonPropertyName("DAT_SECAGEM")]
    public DateTime DatSecagem { get; set; }
    [JsonPropertyName("DSC_OBSERVACAO")]
    public String? DscObservacao { get; set; }
    [JsonPropertyName("ANIMAL")]
    public AnimalReturnDto Animal { get; set; }
}
