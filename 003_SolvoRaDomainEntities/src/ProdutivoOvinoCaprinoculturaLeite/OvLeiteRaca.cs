/*
 * Lookup entity for a required description, optionally placed under an OvLeiteEspecie, with the
 * animals that reference it. The optional species Guid has a nullable unmapped int twin.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;

public partial class OvLeiteRaca : EntityBase
{
    public int? CodOvLeiteRaca { get; set; }

    public string DscRaca { get; set; } = null!;

    public Guid? CodOvLeiteEspecie { get; set; }
    
    [NotMapped]
    public int? CodOvLeiteEspecieInt { get; set; }

    public virtual OvLeiteEspecie? CodOvLeiteEspecieNavigation { get; set; }

    public virtual ICollection<OvLeiteAnimal> OvLeiteAnimals { get; set; } = new List<OvLeiteAnimal>();
}
