/*
 * Entity tied to one OvLeiteAnimal with a required FlgSexado flag. The animal's Guid key has an
 * unmapped int twin that is not stored.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;

public partial class OvLeiteSemen : EntityBase
{
    public int? CodOvLeiteSemen { get; set; }

    public Guid CodOvLeiteAnimal { get; set; }
    
    [NotMapped]
    public int CodOvLeiteAnimalInt { get; set; }

    public bool FlgSexado { get; set; }

    public virtual OvLeiteAnimal CodOvLeiteAnimalNavigation { get; set; } = null!;
}
