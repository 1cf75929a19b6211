/*
 * A marital status lookup with a required description, referenced by the Usuario1 collection.
 */
using SolvoRa.Domain.Entities.Usuario;

namespace SolvoRa.Domain.Entities.Common;

public class EstadoCivil : EntityBase
{
    public int? CodEstadoCivil { get; set; }

    public string DscEstadoCivil { get; set; } = null!;

    public virtual ICollection<Usuario1> Usuario1s { get; set; } = new List<Usuario1>();
}
