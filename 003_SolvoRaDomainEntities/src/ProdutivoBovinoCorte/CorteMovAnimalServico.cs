/*
 * Logs one movement of a CorteAnimalServico record on a date, with a required movement type.
 * Reasons attach through CorteMovAnimalServicoMotivo rows, so one movement can cite several
 * CorteMotivoMovimentacao entries.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.ProdutivoBovinoCorte
{
    public class CorteMovAnimalServico : EntityBase
    {

        public CorteMovAnimalServico()
        {
        }

        // PROPS

        public int? CodCorteMovAnimalServico { get; set; }
        public Guid CodCorteAnimalServico { get; set; }
        /*USADA TEMPORARIAMENTE*/
        [NotMapped] public int CodCorteAnimalServicoInt { get; set; }

        /// <summary>
        /// Can be compared with the fixed Guids declared as static fields on CorteTipoMovimentacao.
        /// </summary>
        public Guid CodCorteTipoMovimentacao { get; set; }
        /*USADA TEMPORARIAMENTE*/
        [NotMapped] public int CodCorteTipoMovimentacaoInt { get; set; }

        public DateTime DatMovimentacao { get; set; }


        public virtual CorteAnimalServico CodCorteAnimalServicoNavigation { get; set; }
        public virtual CorteTipoMovimentacao CodCorteTipoMovimentacaoNavigation { get; set; }
        public virtual ICollection<CorteMovAnimalServicoMotivo> CorteMovAnimalServicoMotivos { get; set; } = [];

    }
}
