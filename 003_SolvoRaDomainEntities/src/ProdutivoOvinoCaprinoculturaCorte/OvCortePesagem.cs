/*
 * Entity row for one weighing of an OvCorteLote, holding DatPesagem, an optional NuPesoAtual and
 * an optional Ecc.
 */
using SolvoRa.Domain.Entities.ProdutivoBovinoCorte;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaCorte
{
    public class OvCortePesagem : EntityBase
    {
        public int? CodOvCortePesagem { get; set; }
        public Guid CodOvCorteLote { get; set; }
        [NotMapped]
        public int CodOvCorteLoteInt { get; set; }
        public DateTime DatPesagem { get; set; }
        /// <summary>
        /// Nullable; a null weight here makes the weight-based rates in OvCorteLote come out null.
        /// </summary>
        public decimal? NuPesoAtual { get; set; }
        public int? Ecc { get; set; }
        public virtual OvCorteLote? CodCorteLoteNavigation { get; set; }

        #region Atributos Extras

        [NotMapped]
        public Guid COD_CORTE_ANIMAL_CATEGORIA { get; set; }
        [NotMapped]
        public string? NM_CORTE_ANIMAL_CATEGORIA { get; set; }
        [NotMapped]
        public string? NM_CORTE_LOTE { get; set; }
        /// <summary>
        /// These extras share names with the computed properties of OvCorteLote but are plain
        /// settable NotMapped fields, and nothing in this class fills them.
        /// </summary>
        [NotMapped]
        public DateTime? DAT_ULTIMA_PESAGEM { get; set; }
        [NotMapped]
        public decimal? VLR_ULT_GMD { get; set; }
        [NotMapped]
        public decimal? VLR_GMD_ATUAL { get; set; }
        [NotMapped]
        public decimal? VLR_ULTIMA_PESAGEM { get; set; }

        #endregion
    }
}
