/*
 * Lookup of Poda types by NmPoda, each referenced by a collection of Poda rows.
 */
using SolvoRa.Domain.Entities;
using System.Collections.Generic;

namespace SolvoRa.Domain.Entities.ProdutivoCafeicultura
{
    public class TipoPoda : EntityBase
    {
        public int? CodTipoPoda { get; set; }
        public string NmPoda { get; set; }

        public virtual ICollection<Poda> Poda { get; set; } = new List<Poda>();
    }
}
