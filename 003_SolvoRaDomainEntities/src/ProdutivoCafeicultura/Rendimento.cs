/*
 * Records the harvested volume and SacasBeneficiadas, both required decimals, for one Talhao at a
 * Referencia date, optionally tied to a Safra.
 */
using SolvoRa.Domain.Entities;
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.Talhao;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.ProdutivoCafeicultura
{
    public class Rendimento : EntityBase
    {
        public int? CodRendimento { get; set; }
        public Guid CodTalhao { get; set; }
        /// <summary>
        /// Unmapped int companion of CodTalhao that is never persisted.
        /// </summary>
        [NotMapped]
        public int CodTalhaoInt { get; set; }

        public DateTime Referencia { get; set; }
        public decimal VolColhido { get; set; }
        public decimal SacasBeneficiadas { get; set; }
        /// <summary>
        /// CodSafra and its navigation are both nullable, so a Rendimento may exist without a
        /// Safra.
        /// </summary>
        public Guid? CodSafra { get; set; }

        [NotMapped]
        public int? CodSafraInt { get; set; }

        public virtual Safra? CodSafraNavigation { get; set; }
        public virtual Domain.Entities.Talhao.Talhao? CodTalhaoNavigation { get; set; }
    }
}
