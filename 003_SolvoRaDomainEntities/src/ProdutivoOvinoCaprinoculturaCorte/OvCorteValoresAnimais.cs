/*
 * Entity row giving an OvCorteAnimalCategoria a VlrUnitario, an optional NuVidaUtil and an
 * optional average weight and value, and optionally scoping it to a Propriedade. Its
 * OvCorteHisValoresAnimais collection starts empty, and the int twins of the keys are NotMapped.
 */
using SolvoRa.Domain.Entities.Propriedade;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaCorte
{
    public class OvCorteValoresAnimais : EntityBase
    {
        public int? CodOvCorteValoresAnimais { get; set; }
        public Guid CodOvCorteAnimalCategoria { get; set; }
        [NotMapped]
        public int CodOvCorteAnimalCategoriaInt { get; set; }
        public decimal VlrUnitario { get; set; }
        public int? NuVidaUtil { get; set; }
        /// <summary>
        /// Nullable, so a row can exist without a Propriedade; CodPropriedadeNavigation then stays
        /// null.
        /// </summary>
        public Guid? CodPropriedade { get; set; }
        [NotMapped]
        public int? CodPropriedadeInt { get; set; }
        public decimal? PesoMedioCategoria { get; set; }
        public decimal? VlrMedioCategoria { get; set; }
        public virtual OvCorteAnimalCategoria? CodCategoriaAnimalNavigation { get; set; }
        public virtual Propriedade.Propriedade? CodPropriedadeNavigation { get; set; }
        public virtual ICollection<OvCorteHisValoresAnimais> OvCorteHisValoresAnimais { get; set; } = [];
    }
}
