/*
 * A question's dependency rule; ExternalId is named Id under both System.Text.Json and
 * Newtonsoft.Json, so either serializer reads and writes it as Id.
 */
using System.Text.Json.Serialization;
using Newtonsoft.Json;

namespace SolvoRa.Application.Dtos.Formulario;

public class DependsOnDto
{
    [System.Text.Json.Serialization.JsonPropertyName("Id")]
    [JsonProperty("Id")]
    public int ExternalId { get; set; }
    public string? Condition { get; set; }
    public string? Answer { get; set; }
    public string? Operator { get; set; }
}
