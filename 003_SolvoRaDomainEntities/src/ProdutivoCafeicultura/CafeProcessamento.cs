/*
 * Lookup entity with a code, a description and the PosColheita rows tied to it; the collection
 * starts empty, not null.
 */
using System.Collections.Generic;

namespace SolvoRa.Domain.Entities.ProdutivoCafeicultura
{
    public class CafeProcessamento : EntityBase
    {
        public int? CodCafeProcessamento { get; set; }
        public string? DscCafeProcessamento { get; set; }
        public virtual ICollection<PosColheita>? PosColheita { get; set; } = [];
    }
}
