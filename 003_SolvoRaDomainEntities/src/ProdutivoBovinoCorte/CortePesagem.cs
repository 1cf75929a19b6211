/*
 * Stores one weighing of a lot: a required lot Guid, an optional category, a date and a nullable
 * weight. CorteLote reads these through CortePesagems, ranking by DatPesagem. A row with a null
 * NuPesoAtual still counts among the three newest but makes the derived weights null.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.ProdutivoBovinoCorte
{
    public class CortePesagem : EntityBase
    {
        public CortePesagem()
        {
        }

        // PROPS

        public int? CodCortePesagem { get; set; }
        public Guid CodCorteLote { get; set; }
        /*USADA TEMPORARIAMENTE*/
        [NotMapped] public int CodCorteLoteInt { get; set; }


        public Guid? CodCorteAnimalCategoria { get; set; }
        /*USADA TEMPORARIAMENTE*/
        [NotMapped] public int? CodCorteAnimalCategoriaInt { get; set; }

     
        public DateTime DatPesagem { get; set; }

        /// <summary>
        /// Null weight propagates through CorteLote's lifted arithmetic to a null GMD.
        /// </summary>
        public decimal? NuPesoAtual { get; set; }

        public virtual CorteLote CodCorteLoteNavigation { get; set; }


        //NOT MAPPED

        [NotMapped] public Guid COD_CORTE_ANIMAL_CATEGORIA { get; set; } 
        [NotMapped] public string NM_CORTE_ANIMAL_CATEGORIA { get; set; } 
        [NotMapped] public string NM_CORTE_LOTE { get; set; }
        /// <summary>
        /// Unlike CorteLote's computed properties of the same names, these are plain settable
        /// values.
        /// </summary>
        [NotMapped] public DateTime? DAT_ULTIMA_PESAGEM { get; set; }
        [NotMapped] public decimal? VLR_ULTIMA_PESAGEM { get; set; }
        [NotMapped] public decimal? VLR_ULT_GMD { get; set; }
        [NotMapped] public decimal? VLR_GMD_ATUAL { get; set; }
    }
}
