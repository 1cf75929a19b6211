/*
 * Entity for one dated event on one OvLeiteAnimal, with an optional observation. The animal's Guid
 * key has an unmapped int twin that is not persisted.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;

public partial class OvLeiteSecagem : EntityBase
{
    public int? CodOvLeiteSecagem { get; set; }

    public Guid CodOvLeiteAnimal { get; set; }
    
    [NotMapped]
    public int CodOvLeiteAnimalInt { get; set; }

    public DateTime DatSecagem { get; set; }

    public string? DscObservacao { get; set; }

    public virtual OvLeiteAnimal CodOvLeiteAnimalNavigation { get; set; } = null!;
}
