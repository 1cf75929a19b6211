/*
 * One question of a Forms section: name, description, type, required flag and optional tip and
 * default value. It can also carry InputProp settings, Options and DependsOn conditions.
 */
namespace SolvoRa.Domain.Entities.Formulario;

public class Questions : EntityBase
{
    public int ExternalId { get; set; }
    public bool Active { get; set; }
    public string Name { get; set; } = null!;
    public string Description { get; set; } = null!;
    public string? Tip { get; set; }
    public string Type { get; set; } = null!;
    public bool Required { get; set; }
    public string? DefaultValue { get; set; }
    public InputProp? InputProp { get; set; }
    public Options? Options { get; set; }
    /// <summary>
    /// Nullable and without an initializer, so a question starts with no conditions.
    /// </summary>
    public List<DependsOn>? DependsOn { get; set; }

    public Questions()
    {
    }
}
