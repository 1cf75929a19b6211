/*
 * Lookup entity with a code, a description and the Poda rows that point to it, starting as an
 * empty collection.
 */
using System.Collections.Generic;

namespace SolvoRa.Domain.Entities.ProdutivoCafeicultura
{
    public class FinalidadePoda : EntityBase
    {
        public int? CodFinalidadePoda { get; set; }
        public string? DscFinalidadePoda { get; set; }
        public virtual ICollection<Poda>? Poda { get; set; } = [];
    }
}
