/*
 * Holds one milk sample for a required Propriedade, dated by DatAmostra. Its Animal and Tanque
 * keys are both nullable, so a sample may point to either, both or neither. The decimal readings
 * are all optional, and Cmt rows hang off the sample.
 */
using SolvoRa.Domain.Entities;
using SolvoRa.Domain.Entities.Propriedade;
using System;
using System.Collections.Generic;

namespace SolvoRa.Domain.Entities.ProdutivoBovinoLeite;

public class AnaliseLeite : EntityBase
{
    public int? CodAnaliseLeite { get; set; }

    public DateTime DatAmostra { get; set; }

    public Guid? CodAnimal { get; set; }

    public Guid? CodTanque { get; set; }

    public decimal? VlrCcs { get; set; }

    public decimal? VlrCbt { get; set; }

    public decimal? VlrGordura { get; set; }

    public decimal? VlrProteina { get; set; }

    public Guid CodPropriedade { get; set; }

	/// <summary>
	/// The int companions of the Guid keys are marked NotMapped, so the mapping never stores or
	/// loads them.
	/// </summary>
	[System.ComponentModel.DataAnnotations.Schema.NotMapped]
	public int CodPropriedadeInt { get; set; }

	[System.ComponentModel.DataAnnotations.Schema.NotMapped]
	public int? CodAnimalInt { get; set; }

	[System.ComponentModel.DataAnnotations.Schema.NotMapped]
	public int? CodTanqueInt { get; set; }

	public virtual ICollection<Cmt> Cmts { get; set; } = new List<Cmt>();

	public virtual Propriedade.Propriedade CodPropriedadeNavigation { get; set; } = null!;

	public virtual Tanque? CodTanqueNavigation { get; set; }

	public virtual Animal? CodAnimalNavigation { get; set; }
}
