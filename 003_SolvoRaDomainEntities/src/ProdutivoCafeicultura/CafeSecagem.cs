/*
 * Lookup entity of the same shape: a code, a description and the PosColheita rows tied to it,
 * starting empty.
 */
using System.Collections.Generic;

namespace SolvoRa.Domain.Entities.ProdutivoCafeicultura
{
    public class CafeSecagem : EntityBase
    {
        public int? CodCafeSecagem { get; set; }
        public string? DscCafeSecagem { get; set; }
        public virtual ICollection<PosColheita>? PosColheita { get; set; } = [];
    }
}
