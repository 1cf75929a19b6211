/*
 * Entity for a dated event on a mother animal. It links to one OvLeiteCobertura through the Row
 * navigation and to the animals that reference it. CodMae has an unmapped int twin.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;

public partial class OvLeiteParto : EntityBase
{
    public int? CodOvLeiteParto { get; set; }

    public DateTime DatParto { get; set; }

    public Guid CodMae { get; set; }
    
    [NotMapped]
    public int CodMaeInt { get; set; }

    public virtual OvLeiteAnimal CodMaeNavigation { get; set; } = null!;

    public virtual OvLeiteCobertura Row { get; set; } = null!;

    public virtual ICollection<OvLeiteAnimal> OvLeiteAnimals { get; set; } = new List<OvLeiteAnimal>();
}
