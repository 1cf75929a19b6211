/*
 * Entity row for one Volume reading on DatControle, optionally tied to a Propriedade rather than
 * to a Talhao; the int twin of that key is NotMapped.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.ProdutivoCafeicultura
{
    public class ControlePluviometrico : EntityBase
    {
        public int? CodControlePluviometrico { get; set; }
        public DateTime DatControle { get; set; }
        public decimal Volume { get; set; }
        public Guid? CodPropriedade { get; set; }
        [NotMapped]
        public int? CodPropriedadeInt { get; set; }
        public virtual Propriedade.Propriedade? CodPropriedadeNavigation { get; set; }
    }
}
