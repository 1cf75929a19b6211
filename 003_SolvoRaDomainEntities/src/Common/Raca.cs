/*
 * A breed lookup with a required description, referenced by the Animals collection.
 */
using SolvoRa.Domain.Entities.ProdutivoBovinoLeite;

namespace SolvoRa.Domain.Entities.Common;

public class Raca : EntityBase
{
    public int? CodRaca { get; set; }

    public string DscRaca { get; set; } = null!;

    public virtual ICollection<Animal> Animals { get; set; } = new List<Animal>();
}
