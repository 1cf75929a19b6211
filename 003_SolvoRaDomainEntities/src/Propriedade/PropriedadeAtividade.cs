/*
 * Link row pairing one Propriedade with one Atividade through two required Guid keys, each with an
 * unmapped int twin.
 */
using SolvoRa.Domain.Entities.Atividade;
using SolvoRa.Domain.Entities.Common;
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.Propriedade
{
    public class PropriedadeAtividade : EntityBase
    {
        public int? CodPropriedadeAtividade { get; set; }

        public System.Guid CodPropriedade { get; set; }

        public System.Guid CodAtividade { get; set; }

        /// <summary>
        /// Neither int counterpart is saved; both read 0 unless code sets them.
        /// </summary>
        [NotMapped]
        public int CodPropriedadeInt { get; set; }
        [NotMapped]
        public int CodAtividadeInt { get; set; }

        /// <summary>
        /// Declared non-null, but holds null until the relation is loaded or assigned.
        /// </summary>
        public virtual Atividade.Atividade CodAtividadeNavigation { get; set; } = null!;

        public virtual Propriedade CodPropriedadeNavigation { get; set; } = null!;


    }
}
