/*
 * Entity row moving NuQtdTransferida from one OvCorteLote to another on DatTransferencia, and
 * recording the OvCorteAnimalCategoria of each side. Each side has its own key and navigation, so
 * origin and destination can differ in both lot and category.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaCorte
{
    public class OvCorteTransferencia : EntityBase
    {
        public int? CodOvCorteTransferencia { get; set; }
        public Guid CodLoteOrigem { get; set; }
        [NotMapped]
        public int CodLoteOrigemInt { get; set; }
        public Guid CodLoteDestino { get; set; }
        [NotMapped]
        public int CodLoteDestinoInt { get; set; }
        public Guid CodCatLoteOrigem { get; set; }
        [NotMapped]
        public int CodCatLoteOrigemInt { get; set; }
        public Guid CodCatLoteDestino { get; set; }
        [NotMapped]
        public int CodCatLoteDestinoInt { get; set; }
        public int NuQtdTransferida { get; set; }
        public DateTime DatTransferencia { get; set; }
        public virtual OvCorteAnimalCategoria? CodCatLoteDestinoNavigation { get; set; }
        public virtual OvCorteAnimalCategoria? CodCatLoteOrigemNavigation { get; set; }
        public virtual OvCorteLote? CodLoteDestinoNavigation { get; set; }
        public virtual OvCorteLote? CodLoteOrigemNavigation { get; set; }
        /// <summary>
        /// Holds the OvCorteAnimalMovimentacao rows tied to this transfer; starts as an empty List.
        /// </summary>
        public virtual ICollection<OvCorteAnimalMovimentacao> OvCorteAnimalMovimentacaos { get; set; } = new List<OvCorteAnimalMovimentacao>();

        #region Extras

        /// <summary>
        /// NotMapped flags, one per side; EF never loads them, so they stay null until code sets
        /// them.
        /// </summary>
        [NotMapped]
        public bool? ORIGEM_EXCLUIDO { get; set; }
        [NotMapped]
        public bool? DESTINO_EXCLUIDO { get; set; }

        #endregion
    }
}
