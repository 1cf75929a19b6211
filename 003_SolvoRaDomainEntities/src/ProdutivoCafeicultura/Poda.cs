/*
 * Records one Poda on a required Talhao with a required TipoPoda and FinalidadePoda, an optional
 * Safra, a count, an area and a TipoMdoEnum. Referencia and DatEvento are two separate
 * non-nullable dates.
 */
using SolvoRa.Domain.Entities;
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.Talhao;
using SolvoRa.Domain.Enumerators;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.ProdutivoCafeicultura
{
    public class Poda : EntityBase
    {
        public int? CodPoda { get; set; }
        public Guid CodTalhao { get; set; }
        public Guid CodTipoPoda { get; set; }
        public Guid CodFinalidadePoda { get; set; }
        /// <summary>
        /// DscFinalidadePoda is a stored string kept beside the FinalidadePoda key, and nothing
        /// here keeps the two in agreement.
        /// </summary>
        public string DscFinalidadePoda { get; set; }
        public int Qtd { get; set; }
        public Guid? CodSafra { get; set; }
        public TipoMdoEnum TipoMdo { get; set; }
        public DateTime Referencia { get; set; }
        public DateTime DatEvento { get; set; }
        public decimal Area { get; set; }

        /// <summary>
        /// These int companions of the Guid keys are unmapped and are not filled when a Poda is
        /// loaded.
        /// </summary>
        [NotMapped]
        public int CodTalhaoInt { get; set; }
        [NotMapped]
        public int CodTipoPodaInt { get; set; }
        [NotMapped]
        public int CodFinalidadePodaInt { get; set; }
        [NotMapped]
        public int? CodSafraInt { get; set; }

        public virtual FinalidadePoda CodFinalidadePodaNavigation { get; set; } = null!;
        public virtual Safra? CodSafraNavigation { get; set; }
        /// <summary>
        /// The name is fully qualified because the Talhao namespace and the Talhao class share a
        /// name.
        /// </summary>
        public virtual Domain.Entities.Talhao.Talhao CodTalhaoNavigation { get; set; } = null!;
        public virtual TipoPoda CodTipoPodaNavigation { get; set; } = null!;
    }
}
