/*
 * Top-level form definition with publish and active flags and five ConfigAnswer switches for
 * projects, activities, regionals, properties and users. It also holds optional tags and its list
 * of Forms sections.
 */
namespace SolvoRa.Domain.Entities.Formulario;

public class Formulario : EntityBase
{
    public int ExternalId { get; set; }
    public string IdRow { get; set; } = null!;
    public bool Active { get; set; }
    public bool Published { get; set; }
    public string Name { get; set; } = null!;
    public string Description { get; set; } = null!;
    public bool ConfigAnswerProjects { get; set; }
    public bool ConfigAnswerActivities { get; set; }
    public bool ConfigAnswerRegionals { get; set; }
    public bool ConfigAnswerProperties { get; set; }
    public bool ConfigAnswerUsers { get; set; }
    public List<string>? Tags { get; set; }
    /// <summary>
    /// Starts null like Tags, so callers must assign it or check it before use.
    /// </summary>
    public List<Forms> Forms { get; set; }

    public Formulario()
    {
    }
}
