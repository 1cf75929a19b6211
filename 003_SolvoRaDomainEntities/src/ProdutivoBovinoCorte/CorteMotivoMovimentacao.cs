/*
 * Defines a reason, DscMotivo, that belongs to one movement type through a required Guid. It also
 * collects the CorteMovAnimalServicoMotivo join rows that cite it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.ProdutivoBovinoCorte
{
    public class CorteMotivoMovimentacao : EntityBase
    {

        public CorteMotivoMovimentacao()
        {
        }


        // PROPS

        public int? CodCorteMotivoMovimentacao { get; set; }
        public string DscMotivo { get; set; }
        public Guid CodCorteTipoMovimentacao { get; set; }
        /*USADA TEMPORARIAMENTE*/
        [NotMapped] public int CodCorteTipoMovimentacaoInt { get; set; }


        public virtual CorteTipoMovimentacao CodCorteTipoMovimentacaoNavigation { get; set; }
        /// <summary>
        /// Starts empty, so a new reason can receive links without a null check.
        /// </summary>
        public virtual ICollection<CorteMovAnimalServicoMotivo> CorteMovAnimalServicoMotivos { get; set; } = [];
    }
}
