/*
 * Records one Aborto tied to a required Cobertura by its Guid key, with a date, an optional
 * description, and MotivosAborto link rows that name its reasons.
 */
using SolvoRa.Domain.Entities;
using System;
using System.Collections.Generic;

namespace SolvoRa.Domain.Entities.ProdutivoBovinoLeite;

public class Aborto : EntityBase
{
    public int? CodAborto { get; set; }

    public Guid CodCobertura { get; set; }

    public DateTime DatAborto { get; set; }

    public string? DSC_ABORTO { get; set; }

    [System.ComponentModel.DataAnnotations.Schema.NotMapped]
    public int CodCoberturaInt { get; set; }
    public virtual ICollection<MotivosAborto> MotivosAbortos { get; set; } = new List<MotivosAborto>();

    public virtual Cobertura CodCoberturaNavigation { get; set; } = null!;
}
