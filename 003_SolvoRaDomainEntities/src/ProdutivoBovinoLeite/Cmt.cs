/*
 * Records one Cmt result tied to a required AnaliseLeite and, optionally, to an Animal. It has an
 * analysis date and four short string fields.
 */
using SolvoRa.Domain.Entities;
using System;

namespace SolvoRa.Domain.Entities.ProdutivoBovinoLeite;

public class Cmt : EntityBase
{
    public int? CodCmt { get; set; }

    public string DscNome { get; set; }

    public Guid? CodAnimal { get; set; }

    public DateTime? DatAnalise { get; set; }

    /// <summary>
    /// Ae, Ad, Pe and Pd are not validated here, so any text, including empty, is accepted.
    /// </summary>
    public string Ae { get; set; }

    public string Ad { get; set; }

    public string Pe { get; set; }

    public string Pd { get; set; }

    public Guid CodAnaliseLeite { get; set; }

    [System.ComponentModel.DataAnnotations.Schema.NotMapped]
    public int CodAnaliseLeiteInt { get; set; }

    [System.ComponentModel.DataAnnotations.Schema.NotMapped]
    public int? CodAnimalInt { get; set; }

    public virtual AnaliseLeite CodAnaliseLeiteNavigation { get; set; } = null!;

    public virtual Animal? CodAnimalNavigation { get; set; }
}
