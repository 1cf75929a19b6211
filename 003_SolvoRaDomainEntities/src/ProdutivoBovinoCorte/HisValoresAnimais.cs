/*
 * Keeps a value record: Guid links to a ValoresAnimais row, a category and an optional property,
 * plus a unit value and service life. Unlike the neighboring entities, it declares no constructor
 * and no int twins.
 */
using SolvoRa.Domain.Entities.ProdutivoBovinoLeite;
using System;

namespace SolvoRa.Domain.Entities.ProdutivoBovinoCorte
{
    public class HisValoresAnimais : EntityBase
    {
        //PROPS

        public int? CodHisValoresAnimais { get; set; }
        public Guid CodValoresAnimais { get; set; }
        public Guid CodCategoriaAnimal { get; set; }
        public Guid? CodPropriedade { get; set; }
        public decimal VlrUnitario { get; set; }
        public int? NuVidaUtil { get; set; }


        public virtual Entities.Propriedade.Propriedade CodPropriedadeNavigation { get; set; }
        public virtual ValoresAnimais CodValoresAnimaisNavigation { get; set; }
        
    }
}
