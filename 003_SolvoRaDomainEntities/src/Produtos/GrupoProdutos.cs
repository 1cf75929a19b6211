/*
 * Product group entity that forms a tree. CodGrupoPai points at the parent group,
 * InverseCodGrupoPaiNavigation holds the child groups, and Produtos lists the products placed in
 * the group.
 */
using System.Collections;
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.Produtos
{
    public class GrupoProdutos : EntityBase
    {
        public int? CodGrupoProdutos { get; set; }

        /// <summary>
        /// Null for a top-level group that has no parent.
        /// </summary>
        public Guid? CodGrupoPai { get; set; }

        public string? NmGrupoProdutos { get; set; }

        /// <summary>
        /// Not persisted and non-nullable, so it reads 0 for a group whose Guid parent is null.
        /// </summary>
        [NotMapped]
        public int CodGrupoPaiInt { get; set; }

        public virtual GrupoProdutos? CodGrupoPaiNavigation { get; set; }

        public virtual ICollection<GrupoProdutos> InverseCodGrupoPaiNavigation { get; set; } = new List<GrupoProdutos>();

        public virtual ICollection<Produto> Produtos { get; set; } = new List<Produto>();
    }
}
