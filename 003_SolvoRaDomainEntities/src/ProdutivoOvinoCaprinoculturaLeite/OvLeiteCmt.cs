/*
 * Result of one test for one animal within one milk analysis, with its date and four nullable text
 * readings Ae, Ad, Pe and Pd. Both keys are required, so both navigations are declared non-null.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;

public class OvLeiteCmt : EntityBase
{
    public int? CodOvLeiteCmt { get; set; }
    public string? DscNome { get; set; }

    public Guid CodOvLeiteAnimal { get; set; }
    [NotMapped]
    public int CodOvLeiteAnimalInt { get; set; }
    public Guid CodOvLeiteAnaliseLeite { get; set; }
    [NotMapped]
    public int CodOvLeiteAnaliseLeiteInt { get; set; }

    public DateTime DatAnalise { get; set; }

    public string? Ae { get; set; }

    public string? Ad { get; set; }

    public string? Pe { get; set; }

    public string? Pd { get; set; }

    public virtual OvLeiteAnaliseLeite CodOvLeiteAnaliseLeiteNavigation { get; set; } = null!;

    public virtual OvLeiteAnimal CodOvLeiteAnimalNavigation { get; set; } = null!;
}
