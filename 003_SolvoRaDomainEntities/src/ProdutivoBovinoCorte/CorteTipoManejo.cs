/*
 * Self-referencing tree of CorteTipoManejo entries. CodCorteTipoManejoPai names an optional
 * parent, CodTipoPaiNavigation loads it and InverseCodTipoPaiNavigation lists the children. A null
 * parent key marks a root.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.ProdutivoBovinoCorte
{
    public class CorteTipoManejo : EntityBase
    {

        public CorteTipoManejo()
        {
        }


        // PROPS

        public int? CodCorteTipoManejo { get; set; }
        public Guid? CodCorteTipoManejoPai { get; set; }
        /*USADA TEMPORARIAMENTE*/
        [NotMapped] public int? CodCorteTipoManejoPaiInt { get; set; }

        public string NmTpManejo { get; set; }


        public virtual CorteTipoManejo CodTipoPaiNavigation { get; set; }
        /// <summary>
        /// CorteManejo rows that reference this type.
        /// </summary>
        public virtual ICollection<CorteManejo> CorteManejos { get; set; } = [];
        public virtual ICollection<CorteTipoManejo> InverseCodTipoPaiNavigation { get; set; } = [];
    }
}
