/*
 * Top-level form set. ExternalId maps to Id under both System.Text.Json and Newtonsoft.Json, the
 * five ConfigAnswer flags default to false when missing, and Tags and Forms stay null unless
 * supplied.
 */
using System.Text.Json.Serialization;
using Newtonsoft.Json;

namespace SolvoRa.Application.Dtos.Formulario;

public class FormularioDto
{
    [System.Text.Json.Serialization.JsonPropertyName("Id")]
    [JsonProperty("Id")]
    public int ExternalId { get; set; }
    public string? RowId { get; set; }
    public bool Active { get; set; }
    public bool Published { get; set; }
    public string? Name { get; set; }
    public string? Description { get; set; }
    public bool ConfigAnswerProjects { get; set; }
    public bool ConfigAnswerActivities { get; set; }
    public bool ConfigAnswerRegionals { get; set; }
    public bool ConfigAnswerProperties { get; set; }
    public bool ConfigAnswerUsers { get; set; }
    public List<string>? Tags { get; set; }
    public List<FormsDto>? Forms { get; set; }
}
