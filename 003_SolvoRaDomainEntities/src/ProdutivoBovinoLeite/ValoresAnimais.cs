/*
 * Holds a unit value and a useful life for one animal category, optionally for one property. It
 * links to the category and to its history rows.
 */
using SolvoRa.Domain.Entities.ProdutivoBovinoCorte;
using SolvoRa.Domain.Entities.Propriedade;

namespace SolvoRa.Domain.Entities.ProdutivoBovinoLeite
{
    public partial class ValoresAnimais : EntityBase
    {
        public int? CodValoresAnimais { get; set; }
        public Guid CodCategoriaAnimal { get; set; }
        public decimal VlrUnitario { get; set; }
        public int? NuVidaUtil { get; set; }
        public Guid? CodPropriedade { get; set; }

        /// <summary>
        /// Sits beside CodPropriedade, and its name pairs with the PropriedadeRow navigation
        /// declared below.
        /// </summary>
        public Guid? PropriedadeRowId { get; set; }

        public virtual CategoriaAnimal CodCategoriaAnimalNavigation { get; set; }
        public virtual Entities.Propriedade.Propriedade PropriedadeRow { get; set; }
        public virtual ICollection<SolvoRa.Domain.Entities.ProdutivoBovinoCorte.HisValoresAnimais> HisValoresAnimais { get; set; } = new List<SolvoRa.Domain.Entities.ProdutivoBovinoCorte.HisValoresAnimais>();
    }
}
