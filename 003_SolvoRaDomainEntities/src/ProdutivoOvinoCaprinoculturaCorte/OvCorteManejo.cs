/*
 * Entity row recording NuQtdRealizada of an OvCorteTipoManejo on an OvCorteLote at DatManejo, with
 * an optional Observacao. The extras region holds NotMapped names, a category Guid and
 * QTD_ANIMAIS, which EF never reads or writes, so any code that needs them must fill them itself.
 */
using SolvoRa.Domain.Entities.Produtos;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaCorte
{
    public class OvCorteManejo : EntityBase
    {
        public Guid CodOvCorteTipoManejo { get; set; }
        [NotMapped]
        public int CodOvCorteTipoManejoInt { get; set; }
        public Guid CodOvCorteLote { get; set; }
        [NotMapped]
        public int CodOvCorteLoteInt { get; set; }
        public int? CodOvCorteManejo { get; set; }
        public DateTime DatManejo { get; set; }
        public int NuQtdRealizada { get; set; }
        public string? Observacao { get; set; }
        /// <summary>
        /// The navigation names drop the "Ov" prefix used by the key properties.
        /// </summary>
        public virtual OvCorteLote? CodCorteLoteNavigation { get; set; }
        public virtual OvCorteTipoManejo? CodCorteTipoManejoNavigation { get; set; }

        #region Atributos Extras
        [NotMapped]
        public string? NM_CORTE_ANIMAL_CATEGORIA { get; set; }
        [NotMapped]
        public string? NM_CORTE_LOTE { get; set; }
        [NotMapped]
        public string? NM_TP_MANEJO { get; set; }
        [NotMapped]
        public Guid COD_CORTE_ANIMAL_CATEGORIA { get; set; }
        [NotMapped]
        public int QTD_ANIMAIS { get; set; } = 0;
        #endregion
    }
}
