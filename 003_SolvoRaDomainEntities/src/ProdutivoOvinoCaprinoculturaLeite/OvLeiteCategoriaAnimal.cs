/*
 * Lookup row for an animal category with a name and a sex flag, linked to animals and to value
 * rows. Seven static Guid constants name specific category rows, so code can compare an animal's
 * CodOvLeiteCategoriaAnimal against them.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;

public class OvLeiteCategoriaAnimal : EntityBase
{
    public int? CodOvLeiteCategoriaAnimal { get; set; }

    public string? DscNome { get; set; }

    public string? FlgSexo { get; set; }

    public virtual ICollection<OvLeiteAnimal> OvLeiteAnimals { get; set; } = new List<OvLeiteAnimal>();

    public virtual ICollection<OvLeiteValoresAnimais> OvLeiteValoresAnimais { get; set; } = new List<OvLeiteValoresAnimais>();

    /// <summary>
    /// The M_ and F_ prefixes line up with the "M" value that FlgSexo holds for males elsewhere in
    /// these entities.
    /// </summary>
    [NotMapped]
    public static readonly Guid M_IDADE_0_A_3_MESES = Guid.Parse("C457609F-8A7A-46F6-B0E9-FA08EC19D5FB");
    [NotMapped]
    public static readonly Guid M_IDADE_3_A_6_MESES = Guid.Parse("E8B9BAEB-C4DF-4193-935C-423BB44F077C");
    [NotMapped]
    public static readonly Guid M_IDADE_MAIOR_DE_6_MESES = Guid.Parse("866F4DA6-F06C-44B6-8EF7-1C65301C8529");
    [NotMapped]
    public static readonly Guid M_RUFIAO = Guid.Parse("274AFE1E-71C1-4A9B-BE1F-8E862FF59132");
    [NotMapped]
    public static readonly Guid M_REPRODUTOR = Guid.Parse("25A5F9C0-AB88-42DC-9B86-2CC0336572A9");
    [NotMapped]
    public static readonly Guid F_MAT_LACTANTE = Guid.Parse("7A982C2E-BBC3-4D31-BF60-66C008CF500A");
    [NotMapped]
    public static readonly Guid F_MAT_SECA = Guid.Parse("CF0297A9-E9D1-4AC4-8C5A-120277E86C42");

}
