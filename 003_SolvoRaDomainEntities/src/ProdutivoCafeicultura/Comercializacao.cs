/*
 * Entity row recording LoteCafe with NuVolumeCafe, VlrUnitario, DatColheita and DatVenda, tied to
 * a Safra, a Talhao and a TipoCafe by required Guid keys.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.ProdutivoCafeicultura
{
    public class Comercializacao : EntityBase
    {
        public int? CodComercializacao { get; set; }
        /// <summary>
        /// CodSafra is a non-nullable Guid here, unlike the Guid? in the other coffee rows, so
        /// every row carries a value.
        /// </summary>
        public Guid CodSafra { get; set; }
        [NotMapped]
        public int CodSafraInt { get; set; }
        public Guid CodTalhao { get; set; }
        [NotMapped]
        public int CodTalhaoInt { get; set; }
        public Guid CodTipoCafe { get; set; }
        [NotMapped]
        public int CodTipoCafeInt { get; set; }
        /// <summary>
        /// Declared non-null with null!, so callers must assign it; a new instance holds null until
        /// then.
        /// </summary>
        public string LoteCafe { get; set; } = null!;
        public decimal NuVolumeCafe { get; set; }
        public decimal VlrUnitario { get; set; }
        public DateTime DatColheita { get; set; }
        public DateTime DatVenda { get; set; }
        public virtual Common.Safra? CodSafraNavigation { get; set; }
        public virtual Talhao.Talhao? CodTalhaoNavigation { get; set; }
        public virtual TipoCafe? CodTipoCafeNavigation { get; set; }
    }
}
