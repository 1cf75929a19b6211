/*
 * Lookup of post-harvest type names, with no collection back to PosColheita.
 */
using SolvoRa.Domain.Entities;

namespace SolvoRa.Domain.Entities.ProdutivoCafeicultura
{
    public class TipoPosColheita : EntityBase
    {
        public int? CodTipoPosColheita { get; set; }
        public string NmTpPosColheita { get; set; }
    }
}
