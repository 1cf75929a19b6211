/*
 * Adds a RowId, read by both serializers, to CreateSemenDto's fields.
 */
using System.Text.Json.Serialization;
using Newtonsoft.Json;

namespace SolvoRa.Application.Dtos.Animal;

public class UpdateSemenDto : CreateSemenDto
{
    [JsonPropertyName("RowId")]
    [JsonProperty("RowId")]
    public Guid RowId { get; set; }
}
