/*
 * Reuses the create fields but hides the two converted bool flags with untyped object properties.
 * Code reading through a CreateTalhaoDto reference still sees the base bools.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Talhao;

public class UpdateTalhaoDto : CreateTalhaoDto
{
    [JsonPropertyName("FLG_ARRENDADO")]
    public new object FLG_ARRENDADO { get; set; }

    [JsonPropertyName("FLG_CONSORCIADA")]
    public new object FLG_CONSORCIADA { get; set; }

    [JsonPropertyName("DAT_INATIVACAO")]
    public new DateTime? DAT_INATIVACAO { get; set; }
}
