/*
 * Section of a form with an external id, an active flag, a name and a description.
 */
namespace SolvoRa.Domain.Entities.Formulario;

public class Forms : EntityBase
{
    public int ExternalId { get; set; }
    public bool Active { get; set; }
    public string Name { get; set; } = null!;
    public string Description { get; set; } = null!;

    /// <summary>
    /// Has no initializer, so it is null on construction and must be checked before iterating.
    /// </summary>
    public List<Questions> Questions { get; set; }
    
    public Forms()
    {
    }
}
