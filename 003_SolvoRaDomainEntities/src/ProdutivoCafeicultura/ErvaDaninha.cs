/*
 * Entity row for a Produto applied on a Talhao, with NuQtdAplicada, an optional NuVolumeCalda,
 * Referencia and DatEvento dates, and an optional Safra. The NotMapped int fields mirror the Guid
 * keys in memory only.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.ProdutivoCafeicultura
{
    public class ErvaDaninha : EntityBase
    {
        public int? CodErvaDaninha { get; set; }
        public Guid CodTalhao { get; set; }
        [NotMapped]
        public int CodTalhaoInt { get; set; }
        public Guid CodProduto { get; set; }
        [NotMapped]
        public int CodProdutoInt { get; set; }
        public Guid? CodSafra { get; set; }
        public DateTime Referencia { get; set; }
        public DateTime DatEvento { get; set; }
        public decimal NuQtdAplicada { get; set; }
        /// <summary>
        /// Nullable, unlike NuQtdAplicada, so a row can be stored without it.
        /// </summary>
        public decimal? NuVolumeCalda { get; set; }
        [NotMapped]
        public int? CodSafraInt { get; set; }
        public virtual Produtos.Produto? CodProdutoNavigation { get; set; }
        public virtual Common.Safra? CodSafraNavigation { get; set; }
        public virtual Talhao.Talhao? CodTalhaoNavigation { get; set; }
    }
}
