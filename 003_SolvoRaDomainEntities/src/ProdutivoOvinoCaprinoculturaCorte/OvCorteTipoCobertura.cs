/*
 * Lookup entity with a code, an optional name and the OvCorteCobertura rows using it, starting as
 * an empty List.
 */
using System.Collections.Generic;

namespace SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaCorte
{
    public class OvCorteTipoCobertura : EntityBase
    {
        public int? CodOvCorteTipoCobertura { get; set; }
        public string? NmOvCorteTipoCobertura { get; set; }
        public virtual ICollection<OvCorteCobertura> OvCorteCoberturas { get; set; } = new List<OvCorteCobertura>();
    }
}
