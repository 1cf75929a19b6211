/*
 * Records one control action on a required Talhao using a required Produto at a given Dose. It
 * also holds an optional NuVolumeCalda, a TipoControleEnum, an optional Safra, and separate
 * Referencia and DatEvento dates.
 */
using SolvoRa.Domain.Entities;
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.Produtos;
using SolvoRa.Domain.Entities.Talhao;
using SolvoRa.Domain.Enumerators;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.ProdutivoCafeicultura
{
    public class PragaDoenca : EntityBase
    {
        public int? CodPragaDoenca { get; set; }
        public Guid CodProduto { get; set; }
        public Guid CodTalhao { get; set; }
        /// <summary>
        /// DscPraga is free text and references no lookup type.
        /// </summary>
        public string DscPraga { get; set; }
        public DateTime Referencia { get; set; }
        public DateTime DatEvento { get; set; }
        public decimal Dose { get; set; }
        public decimal? NuVolumeCalda { get; set; }
        public TipoControleEnum TipoControle { get; set; }
        public Guid? CodSafra { get; set; }

        /// <summary>
        /// Unmapped int companions of the Guid keys, never stored or loaded.
        /// </summary>
        [NotMapped]
        public int? CodSafraInt { get; set; }

        [NotMapped]
        public int CodProdutoInt { get; set; }
        [NotMapped]
        public int CodTalhaoInt { get; set; }

        public virtual Produto CodProdutoNavigation { get; set; } = null!;
        public virtual Safra? CodSafraNavigation { get; set; }
        public virtual Domain.Entities.Talhao.Talhao CodTalhaoNavigation { get; set; } = null!;
    }
}
