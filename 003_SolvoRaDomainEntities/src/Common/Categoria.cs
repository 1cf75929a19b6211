/*
 * A category lookup with a description and an optional priority, linked to users and to
 * property-user records. Both collections start as empty lists, so they are never null on a new
 * instance.
 */
using SolvoRa.Domain.Entities.Propriedade;
using SolvoRa.Domain.Entities.Usuario;

namespace SolvoRa.Domain.Entities.Common;

public class Categoria : EntityBase
{
    public int CodCategoria { get; set; }

    public string? DscCategoria { get; set; }

    public int? CodPrioridade { get; set; }

    public virtual ICollection<PropriedadeUsuario> PropriedadeUsuarios { get; set; } = new List<PropriedadeUsuario>();

    public virtual ICollection<Usuario.Usuario> CodUsuarios { get; set; } = new List<Usuario.Usuario>();
}
