/*
 * Link row recording a secondary Cultura for a Propriedade. Both keys are required Guids, and each
 * has an unmapped int twin.
 */
using SolvoRa.Domain.Entities.Common;

using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.Propriedade
{
    public class PropriedadeCulturaSecundaria : EntityBase
    {
        /// <summary>
        /// A nullable int code, unlike the required Guid keys below it.
        /// </summary>
        public int? CodCulturaSecundaria { get; set; }

        public System.Guid CodCultura { get; set; }

        public System.Guid CodPropriedade { get; set; }

        [NotMapped]
        public int CodCulturaInt { get; set; }
        [NotMapped]
        public int CodPropriedadeInt { get; set; }

        /// <summary>
        /// The null! initializer only quiets the compiler; both navigations are null until loaded
        /// or set.
        /// </summary>
        public virtual Cultura CodCulturaNavigation { get; set; } = null!;

        public virtual Propriedade CodPropriedadeNavigation { get; set; } = null!;

    }

}
