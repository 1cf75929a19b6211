/*
 * One question of a form, tying its type, default value and required flag to optional input
 * settings, options and dependency rules; ExternalId maps to Id under both serializers.
 */
using System.Text.Json.Serialization;
using Newtonsoft.Json;

namespace SolvoRa.Application.Dtos.Formulario;

public class QuestionsDto
{
    [System.Text.Json.Serialization.JsonPropertyName("Id")]
    [JsonProperty("Id")]
    public int ExternalId { get; set; }
    public string? RowId { get; set; }
    public bool Active { get; set; }
    public string? Name { get; set; }
    public string? Description { get; set; }
    public string? Tip { get; set; }
    public string? Type { get; set; }
    public bool Required { get; set; }
    public string? DefaultValue { get; set; }
    public InputPropDto? InputProp { get; set; }
    public OptionsDto? Options { get; set; }
    public List<DependsOnDto>? DependsOn { get; set; }
}
