/*
 * Named role with a Guid id and its Usuario members. It does not derive from EntityBase, so it has
 * none of that base's members.
 */
using SolvoRa.Domain.Entities.Usuario;
using System;
using System.Collections.Generic;

namespace SolvoRa.Domain.Entities.Initial;

public class Role
{
    public Guid Id { get; set; }
    public string Name { get; set; } = null!;

    public virtual ICollection<Entities.Usuario.Usuario> Users { get; set; } = new List<Entities.Usuario.Usuario>();

    public Role()
    {
    }
}
