/*
 * Lookup of CorteCobertura types, with a nullable int key, a name and the records that use the
 * type, starting empty.
 */
using System.Collections.Generic;

namespace SolvoRa.Domain.Entities.ProdutivoBovinoCorte
{
    public class CorteTipoCobertura : EntityBase
    {
        public CorteTipoCobertura()
        {
        }


        // PROPS

        public int? CodCorteTipoCobertura { get; set; }
        public string NmCorteTipoCobertura { get; set; }


        public virtual ICollection<CorteCobertura> CorteCoberturas { get; set; } = [];
    }
}
