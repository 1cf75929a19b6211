/*
 * Lookup entity forming a tree: each type may name a parent through CodOvCorteTipoManejoPai, and
 * InverseCodTipoPaiNavigation holds its children.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaCorte
{
    public class OvCorteTipoManejo : EntityBase
    {
        public int? CodOvCorteTipoManejo { get; set; }
        /// <summary>
        /// Null means the type has no parent and sits at the top of the tree.
        /// </summary>
        public Guid? CodOvCorteTipoManejoPai { get; set; }
        [NotMapped]
        public int? CodOvCorteTipoManejoPaiInt { get; set; }
        public string? NmTpManejo { get; set; }
        public virtual OvCorteTipoManejo? CodTipoPaiNavigation { get; set; }
        public virtual ICollection<OvCorteTipoManejo> InverseCodTipoPaiNavigation { get; set; } = [];
        public virtual ICollection<OvCorteManejo> OvCorteManejos { get; set; } = new List<OvCorteManejo>();
    }
}
