/*
 * Active-ingredient entity with a required name and the products that reference it. The product
 * list starts empty.
 */
using System.Collections;

namespace SolvoRa.Domain.Entities.Produtos
{
    public class PrincipioAtivo : EntityBase
    {
        public int? CodPrincipioAtivo { get; set; }

        public string NmPrincipioAtivo { get; set; } = null!;

        public virtual ICollection<Produto> Produtos { get; set; } = new List<Produto>();
    }
}
