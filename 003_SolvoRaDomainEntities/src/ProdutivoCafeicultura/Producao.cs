/*
 * Records NuProducao for one required Talhao at a Referencia date, optionally tied to a Safra.
 */
using SolvoRa.Domain.Entities;
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.Talhao;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.ProdutivoCafeicultura
{
    public class Producao : EntityBase
    {
        public int? CodProducao { get; set; }
        public Guid CodTalhao { get; set; }
        /// <summary>
        /// Unmapped int companion of CodTalhao that nothing stores.
        /// </summary>
        [NotMapped]
        public int CodTalhaoInt { get; set; }

        public DateTime Referencia { get; set; }
        public decimal NuProducao { get; set; }
        public Guid? CodSafra { get; set; }

        [NotMapped]
        public int? CodSafraInt { get; set; }

        public virtual Safra? CodSafraNavigation { get; set; }
        /// <summary>
        /// This navigation is nullable even though CodTalhao is a required Guid.
        /// </summary>
        public virtual Domain.Entities.Talhao.Talhao? CodTalhaoNavigation { get; set; }
    }
}
