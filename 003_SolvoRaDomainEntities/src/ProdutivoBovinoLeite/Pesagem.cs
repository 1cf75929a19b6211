/*
 * Stores one weighing of an animal: date, weight and the animal link. ISVirtual is marked
 * NotMapped, so it is never persisted, and being virtual, subclasses can override it.
 */
namespace SolvoRa.Domain.Entities.ProdutivoBovinoLeite
{
    public partial class Pesagem : EntityBase
    {
        public int? CodPesagem { get; set; }

        public DateTime DatPesagem { get; set; }

        public Guid CodAnimal { get; set; }

        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public int CodAnimalInt { get; set; }

        public decimal VlrPeso { get; set; }

        public virtual Animal CodAnimalNavigation { get; set; }

        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public virtual bool ISVirtual { get; set; }
    }
}
