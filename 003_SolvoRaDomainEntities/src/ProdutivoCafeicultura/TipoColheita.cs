/*
 * Lookup of harvest types by NmTpColheita, each referenced by a collection of Colheita rows.
 */
using SolvoRa.Domain.Entities;
using System.Collections.Generic;

namespace SolvoRa.Domain.Entities.ProdutivoCafeicultura
{
    public class TipoColheita : EntityBase
    {
        public int? CodTipoColheita { get; set; }
        public string NmTpColheita { get; set; }

        public virtual ICollection<Colheita> Colheita { get; set; } = new List<Colheita>();
    }
}
