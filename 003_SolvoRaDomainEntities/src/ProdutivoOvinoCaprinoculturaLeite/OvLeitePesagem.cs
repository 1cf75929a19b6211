/*
 * Entity for one dated weight value, VlrPeso, of one OvLeiteAnimal. The animal's Guid key has an
 * unmapped int twin that is never persisted.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;

public partial class OvLeitePesagem : EntityBase
{
    public int? CodOvLeitePesagem { get; set; }

    public DateTime DatPesagem { get; set; }

    public Guid CodOvLeiteAnimal { get; set; }
    
    [NotMapped]
    public int CodOvLeiteAnimalInt { get; set; }

    public decimal VlrPeso { get; set; }

    public virtual OvLeiteAnimal CodOvLeiteAnimalNavigation { get; set; } = null!;
}
