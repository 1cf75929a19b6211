/*
 * A form with its questions; ExternalId maps to Id under both serializers, and Questions stays
 * null rather than empty when no list is supplied.
 */
using System.Text.Json.Serialization;
using Newtonsoft.Json;

namespace SolvoRa.Application.Dtos.Formulario;

public class FormsDto
{
    [System.Text.Json.Serialization.JsonPropertyName("Id")]
    [JsonProperty("Id")]
    public int ExternalId { get; set; }
    public string? RowId { get; set; }
    public bool Active { get; set; }
    public string? Name { get; set; }
    public string? Description { get; set; }
    public List<QuestionsDto>? Questions { get; set; }
}
