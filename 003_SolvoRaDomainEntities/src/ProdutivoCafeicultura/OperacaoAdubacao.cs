/*
 * Lookup entity with a required NmOperacaoAdubacao and the AdubacaoCorrecaoSolo rows that use it,
 * starting as an empty collection.
 */
using System.Collections.Generic;

namespace SolvoRa.Domain.Entities.ProdutivoCafeicultura
{
    public class OperacaoAdubacao : EntityBase
    {
        public int? CodOperacaoAdubacao { get; set; }
        public string NmOperacaoAdubacao { get; set; } = null!;
        public virtual ICollection<AdubacaoCorrecaoSolo> AdubacaoCorrecaoSolos { get; set; } = [];
    }
}
