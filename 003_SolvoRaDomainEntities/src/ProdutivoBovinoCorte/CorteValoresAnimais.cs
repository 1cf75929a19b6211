/*
 * Holds a unit value and optional service life for one animal category, optionally scoped to a
 * property and a visit. It also carries an average weight and value for the category and a unit
 * string. CorteHisValoresAnimais gathers related history rows.
 */
using SolvoRa.Domain.Entities.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.ProdutivoBovinoCorte
{
    public class CorteValoresAnimais : EntityBase
    {
        public CorteValoresAnimais()
        {
        }


        // PROPS

        public int? CodValoresAnimais {  get; set; }
        public Guid CodCorteAnimalCategoria { get; set; }
        /*USADA TEMPORARIAMENTE*/
        [NotMapped] public int CodCorteAnimalCategoriaInt { get; set; }

        /// <summary>
        /// Not nullable, so a new instance reads 0 until it is set.
        /// </summary>
        public decimal VlrUnitario { get; set; }
        public int? NuVidaUtil { get; set; }

        /// <summary>
        /// Nullable, so a row can apply without any property. The visit key below follows the same
        /// rule.
        /// </summary>
        public Guid? CodPropriedade { get; set; }
        /*USADA TEMPORARIAMENTE*/
        [NotMapped]  public int? CodPropriedadeInt { get; set; }

        public decimal? PesoMedioCategoria { get; set; }
        public decimal? VlrMedioCategoria { get; set; }

        public Guid? CodVisita { get; set; }
        /*USADA TEMPORARIAMENTE*/
        [NotMapped]  public int? CodVisitaInt { get; set; }

        public string Unidade { get; set; }
        /// <summary>
        /// Navigation for CodCorteAnimalCategoria, despite its different name.
        /// </summary>
        public virtual CorteAnimalCategoria CodCategoriaAnimalNavigation { get; set; }
        public virtual Propriedade.Propriedade CodPropriedadeNavigation { get; set; }
        public virtual Visita CodVisitaNavigation { get; set; }


        public virtual ICollection<CorteHisValoresAnimais> CorteHisValoresAnimais { get; set; } = [];
    }
}
