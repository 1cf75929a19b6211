/*
 * Records a CorteManejo event on a lot: required Guid links to the lot and to a CorteTipoManejo, a
 * date, a count performed and optional notes. The upper-case fields at the end are unmapped
 * display values that the ORM neither loads nor saves.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.ProdutivoBovinoCorte
{
    public class CorteManejo : EntityBase
    {

        public CorteManejo()
        {
           
        }


        //PROPS

        public Guid CodCorteTipoManejo { get; set; }
        /*USADA TEMPORARIAMENTE*/
        [NotMapped]
        public int CodCorteTipoManejoInt { get; set; }

        public Guid CodCorteLote { get; set; }
        /*USADA TEMPORARIAMENTE*/
        [NotMapped]
        public int CodCorteLoteInt { get; set; }


        /// <summary>
        /// Nullable int key kept beside the Guid links.
        /// </summary>
        public int? CodCorteManejo { get; set; }
        public DateTime DatManejo { get; set; }


        public int NuQtdRealizada { get; set; }
        public string? Observacao { get; set; }

        public virtual CorteLote CodCorteLoteNavigation { get; set; }
        public virtual CorteTipoManejo CodCorteTipoManejoNavigation { get; set; }

        // NOTMAPPED

        [NotMapped] public Guid COD_CORTE_ANIMAL_CATEGORIA { get; set; }
        /// <summary>
        /// These are plain settable values, not computed from the navigations, so they stay empty
        /// or zero unless code elsewhere assigns them.
        /// </summary>
        [NotMapped] public string NM_CORTE_ANIMAL_CATEGORIA { get; set; }
        [NotMapped] public string NM_CORTE_LOTE { get; set; }
        [NotMapped] public string NM_TP_MANEJO { get; set; }
        [NotMapped] public int QTD_ANIMAIS { get; set; }
    }
}
