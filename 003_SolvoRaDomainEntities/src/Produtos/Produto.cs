/*
 * Product entity that must belong to one GrupoProdutos and may name one PrincipioAtivo. Usage
 * records from the coffee and fruit modules reference it through five collections, all of which
 * start as empty lists.
 */
using SolvoRa.Domain.Entities.ProdutivoCafeicultura;
using SolvoRa.Domain.Entities.Produtos;

using System.Collections;
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.Produtos
{
    public class Produto : EntityBase
    {
        public int? CodProduto { get; set; }

        /// <summary>
        /// Nullable to match the optional CodPrincipioAtivoNavigation, while CodGrupoProdutos below
        /// is a required key.
        /// </summary>
        public Guid? CodPrincipioAtivo { get; set; }

        public Guid CodGrupoProdutos { get; set; }

        public string NmProduto { get; set; } = null!;

        /// <summary>
        /// Unmapped int twins of the two keys. Both are non-nullable, so they read 0 until set,
        /// even when CodPrincipioAtivo is null.
        /// </summary>
        [NotMapped]
        public int CodPrincipioAtivoInt { get; set; }
        [NotMapped]
        public int CodGrupoProdutosInt { get; set; }

        /// <summary>
        /// Not stored with this entity and given no initializer, so it is null unless some code
        /// fills it.
        /// </summary>
        [NotMapped]
        public string NM_GRUPO_PRODUTO { get; set; }

        /// <summary>
        /// The null! initializer only silences nullable warnings; the property actually holds null
        /// until the relation is loaded or assigned.
        /// </summary>
        public virtual GrupoProdutos CodGrupoProdutosNavigation { get; set; } = null!;

        public virtual PrincipioAtivo? CodPrincipioAtivoNavigation { get; set; }

        public virtual ICollection<SolvoRa.Domain.Entities.ProdutivoCafeicultura.AdubacaoCorrecaoSolo> AdubacaoCorrecaoSolos { get; set; } = new List<SolvoRa.Domain.Entities.ProdutivoCafeicultura.AdubacaoCorrecaoSolo>();

        public virtual ICollection<SolvoRa.Domain.Entities.ProdutivoCafeicultura.ErvaDaninha> ErvaDaninhas { get; set; } = new List<SolvoRa.Domain.Entities.ProdutivoCafeicultura.ErvaDaninha>();

        public virtual ICollection<SolvoRa.Domain.Entities.Fruticultura.FrutControlePraga> FrutControlePragas { get; set; } = new List<SolvoRa.Domain.Entities.Fruticultura.FrutControlePraga>();

        public virtual ICollection<SolvoRa.Domain.Entities.Fruticultura.FrutErvaDaninha> FrutErvaDaninhas { get; set; } = new List<SolvoRa.Domain.Entities.Fruticultura.FrutErvaDaninha>();

        public virtual ICollection<SolvoRa.Domain.Entities.ProdutivoCafeicultura.PragaDoenca> PragaDoencas { get; set; } = new List<SolvoRa.Domain.Entities.ProdutivoCafeicultura.PragaDoenca>();
    }
}
