/*
 * Join row linking one Aborto to one MotivoAborto by required Guid keys. An Aborto can carry
 * several reasons and a reason can serve many Aborto records, and both navigations are required.
 */
using SolvoRa.Domain.Entities;
using System;

namespace SolvoRa.Domain.Entities.ProdutivoBovinoLeite;

public class MotivosAborto : EntityBase
{
    public int? CodMotivosAborto { get; set; }

    public Guid CodAborto { get; set; }

    public Guid CodMotivoAborto { get; set; }

    [System.ComponentModel.DataAnnotations.Schema.NotMapped]
    public int CodAbortoInt { get; set; }

    [System.ComponentModel.DataAnnotations.Schema.NotMapped]
    public int CodMotivoAbortoInt { get; set; }

    public virtual Aborto CodAbortoNavigation { get; set; } = null!;

    public virtual MotivoAborto CodMotivoNavigation { get; set; } = null!;
}
