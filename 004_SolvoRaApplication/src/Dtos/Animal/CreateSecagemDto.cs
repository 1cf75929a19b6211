/*
 * Applies one DAT_SECAGEM date and an optional note to every animal in ANIMAIS, and ANIMAIS must
 * be supplied.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Animal;

public class CreateSecagemDto
{
    [JsonPropertyName("ANIMAIS")]
    public required Guid[] CodAnimal { get; set; }
    [JsonPropertyName("DAT_SECAGEM")]
    public DateTime DatSecagem { get; set; }
    [JsonPropertyName("DSC_OBSERVACAO")]
    public string? DscObservacao { get; set; }
}
