/*
 * Lookup of animal categories, each with a name and a sex string. Animal and ValoresAnimais
 * collections refer back to it.
 */
using SolvoRa.Domain.Entities;
using System;
using System.Collections.Generic;

namespace SolvoRa.Domain.Entities.ProdutivoBovinoLeite;

public class CategoriaAnimal : EntityBase
{

	/// <summary>
	/// Three fixed Guid identifiers for specific categories. They are static and read-only, so
	/// every caller shares the same values, and they are not instance data.
	/// </summary>
	[System.ComponentModel.DataAnnotations.Schema.NotMapped]
	public static readonly Guid F_PL_LACTANTE = new Guid("DE1E6254-A23C-4890-BED9-CF4C3FDC613D");

	[System.ComponentModel.DataAnnotations.Schema.NotMapped]
	public static readonly Guid F_PL_SECA = new Guid("518812A6-1FF5-4075-B8AB-BC4ACD0F08E8");

	[System.ComponentModel.DataAnnotations.Schema.NotMapped]
	public static readonly Guid M_REPRODUTOR = new Guid("FBFCA3EF-E815-4176-ABA3-1153AD8F186F");

	public int? CodCategoriaAnimal { get; set; }

    public string DscNome { get; set; }

    public string FlgSexo { get; set; }

    public virtual ICollection<Animal> Animals { get; set; } = new List<Animal>();

    public virtual ICollection<ValoresAnimais> ValoresAnimais { get; set; } = new List<ValoresAnimais>();
}
