/*
 * Condition attached to a question: an external id plus condition, answer and operator strings.
 */
namespace SolvoRa.Domain.Entities.Formulario;

public class DependsOn : EntityBase
{
    public int ExternalId { get; set; }
    public string Condition { get; set; } = null!;
    public string Answer { get; set; } = null!;
    public string Operator { get; set; } = null!;

    public DependsOn()
    {
    }
}
