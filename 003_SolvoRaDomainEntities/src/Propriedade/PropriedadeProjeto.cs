/*
 * Link row assigning one Projeto to one Propriedade through required Guid keys, with an unmapped
 * int twin for each key.
 */
using SolvoRa.Domain.Entities.Common;

using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.Propriedade
{
    public class PropriedadeProjeto : EntityBase
    {
        /// <summary>
        /// Non-nullable here, unlike the int? codes on the sibling link entities, so a new instance
        /// reads 0.
        /// </summary>
        public int CodPropriedadeProjeto { get; set; }

        public System.Guid CodPropriedade { get; set; }

        public System.Guid CodProjeto { get; set; }

        /// <summary>
        /// Neither int is stored; both hold 0 unless code fills them.
        /// </summary>
        [NotMapped]
        public int CodPropriedadeInt { get; set; }
        [NotMapped]
        public int CodProjetoInt { get; set; }

        public virtual Projeto CodProjetoNavigation { get; set; } = null!;

        public virtual Propriedade CodPropriedadeNavigation { get; set; } = null!;
    }

}
