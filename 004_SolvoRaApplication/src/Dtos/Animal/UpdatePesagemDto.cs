/*
 * Records one VLR_PESO taken on DAT_PESAGEM for the animal COD_ANIMAL, on top of BaseDto.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Animal;

public class UpdatePesagemDto : BaseDto
{
    [JsonPropertyName("COD_ANIMAL")]
    public Guid CodAnimal { get; set; }
    [JsonPropertyName("DAT_PESAGEM")]
    public DateTime DatPesagem { get; set; }
    [JsonPropertyName("VLR_PESO")]
    public decimal VlrPeso { get; set; }
}
