/*
 * Entity row linking one OperacaoAdubacao, one Produto and one Talhao by Guid keys, with a
 * Quantidade, a Referencia date and a DatEvento date, and an optional Safra. Each Guid key has an
 * int twin marked NotMapped, so EF neither stores nor loads that value.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.ProdutivoCafeicultura
{
    public class AdubacaoCorrecaoSolo : EntityBase
    {
        public int? CodAdubacaoCorrecaoSolo { get; set; }
        public Guid CodOperacaoAdubacao { get; set; }
        [NotMapped]
        public int CodOperacaoAdubacaoInt { get; set; }
        public Guid CodProduto { get; set; }
        [NotMapped]
        public int CodProdutoInt { get; set; }
        public Guid CodTalhao { get; set; }
        [NotMapped]
        public int CodTalhaoInt { get; set; }
        public DateTime Referencia { get; set; }
        public DateTime DatEvento { get; set; }
        public decimal Quantidade { get; set; }
        public Guid? CodSafra { get; set; }
        [NotMapped]
        public int? CodSafraInt { get; set; }
        /// <summary>
        /// Holds the OperacaoAdubacao for CodOperacaoAdubacao, although its name drops "Adubacao";
        /// null unless loaded or set.
        /// </summary>
        public virtual OperacaoAdubacao? CodOperacaoNavigation { get; set; }
        public virtual Produtos.Produto? CodProdutoNavigation { get; set; }
        public virtual Common.Safra? CodSafraNavigation { get; set; }
        public virtual Talhao.Talhao? CodTalhaoNavigation { get; set; }
    }
}
