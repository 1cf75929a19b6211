/*
 * Records one calving: its date, the mother through a Guid key, an Int twin marked NotMapped and a
 * navigation, an optional Cobertura under the name Row, and a collection of Animal rows linked to
 * it.
 */
using System;
using System.Collections.Generic;

namespace SolvoRa.Domain.Entities.ProdutivoBovinoLeite;

public partial class Parto : EntityBase
{
    public int? CodParto { get; set; }

    public DateTime DatParto { get; set; }

    public Guid CodMae { get; set; }

    [System.ComponentModel.DataAnnotations.Schema.NotMapped]
    public int CodMaeInt { get; set; }

    public virtual Animal CodMaeNavigation { get; set; } = null!;

    public virtual Cobertura Row { get; set; }

    public virtual ICollection<Animal> Animals { get; set; } = new List<Animal>();
}
