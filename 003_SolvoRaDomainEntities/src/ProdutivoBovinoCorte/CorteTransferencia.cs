/*
 * Records moving NuQtdTransferida animals from an origin lot to a destination lot on a date,
 * noting the category on each side. Each lot has its own navigation matching one of CorteLote's
 * two transfer collections, so a single transfer appears in both lots' lists.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.ProdutivoBovinoCorte
{
    public class CorteTransferencia : EntityBase
    {
        public CorteTransferencia()
        {
        }

        // PROPS

        public int? CodCorteTransferencia { get; set; }
        public Guid CodLoteOrigem { get; set; }
        /*USADA TEMPORARIAMENTE*/
        [NotMapped] public int CodLoteOrigemInt { get; set; }

        public Guid CodLoteDestino { get; set; }
        /*USADA TEMPORARIAMENTE*/
        [NotMapped]  public int CodLoteDestinoInt { get; set; }

        /// <summary>
        /// Category keys are stored per side, so origin and destination categories can differ.
        /// </summary>
        public Guid CodCatLoteOrigem { get; set; }
        /*USADA TEMPORARIAMENTE*/
        [NotMapped]  public int CodCatLoteOrigemInt { get; set; }

        public Guid CodCatLoteDestino { get; set; }
        /*USADA TEMPORARIAMENTE*/
        [NotMapped] public int CodCatLoteDestinoInt { get; set; }

        public int NuQtdTransferida { get; set; }
        public DateTime DatTransferencia { get; set; }

        public virtual CorteLote CodLoteDestinoNavigation { get; set; }
        public virtual CorteLote CodLoteOrigemNavigation { get; set; }

        /// <summary>
        /// Unmapped nullable flags that are set only outside this class. Null means unset, not
        /// false.
        /// </summary>
        [NotMapped] public bool? ORIGEM_EXCLUIDO { get; set; }
        [NotMapped] public bool? DESTINO_EXCLUIDO { get; set; }

        /// <summary>
        /// Starts as an empty List, just as the other entities' [] initializers do.
        /// </summary>
        public virtual ICollection<CorteAnimalMovimentacao> CorteAnimalMovimentacaos { get; set; } = new List<CorteAnimalMovimentacao>();
    }
}
