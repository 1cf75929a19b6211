/*
 * Returns a Pesagem with an optional nested AnimalGMDReturnDto.
 */
namespace SolvoRa.Application.Dtos.ProdutivoBovinoLeite;

using System.Text.Json.Serialization;

public class PesagemReturnDto : BaseReturnDto
{
    [JsonPropertyName("COD_PESAGEM")]
    public int? CodPesagem { get; set; }
    [JsonPropertyName("DAT_PESAGEM")]
    public DateTime DatPesagem { get; set; }
    [JsonPropertyName("COD_ANIMAL")]
    public Guid CodAnimal { get; set; }
    [JsonPropertyName("VLR_PESO")]
    public decimal VlrPeso { get; set; }

    [JsonPropertyName("ANIMAL")]
    public AnimalGMDReturnDto? Animal { get; set; }

    /// <summary>
    /// Serialized in camel case as isVirtual, unlike the upper-case names around it, and false by
    /// default.
    /// </summary>
    [JsonPropertyName("isVirtual")]
    public bool ISVirtual { get; set; }
}
