/*
 * Records post-harvest data for a Talhao at a Referencia date: an optional TipoPosColheita, area
 * and volume, service and day counts, required CafeProcessamento and CafeSecagem keys, and an
 * optional Safra.
 */
using SolvoRa.Domain.Entities;
using SolvoRa.Domain.Entities.Common;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.ProdutivoCafeicultura
{
    public class PosColheita : EntityBase
    {
        public int? CodPosColheita { get; set; }
        public Guid? CodTipoPosColheita { get; set; }
        public Guid CodTalhao { get; set; }
        public DateTime Referencia { get; set; }
        public decimal? AreaColhida { get; set; }
        public int? NuServico { get; set; }
        public decimal? VolColhido { get; set; }
        public int? NuDias { get; set; }
        public decimal? NuLtColServ { get; set; }
        public Guid CodCafeProcessamento { get; set; }
        public Guid CodCafeSecagem { get; set; }
        public Guid? CodSafra { get; set; }

        [NotMapped]
        public int CodCafeProcessamentoInt { get; set; }
        [NotMapped]
        public int CodCafeSecagemInt { get; set; }
        [NotMapped]
        public int? CodSafraInt { get; set; }

        /// <summary>
        /// These navigation names drop the Cafe part of their keys, CodCafeProcessamento and
        /// CodCafeSecagem.
        /// </summary>
        public virtual CafeProcessamento CodProcessamentoNavigation { get; set; } = null!;
        public virtual Safra? CodSafraNavigation { get; set; }
        public virtual CafeSecagem CodSecagemNavigation { get; set; } = null!;
        /// <summary>
        /// This navigation is nullable even though CodTalhao is a required Guid. TipoPosColheita
        /// has no navigation here.
        /// </summary>
        public virtual Domain.Entities.Talhao.Talhao? CodTalhaoNavigation { get; set; }

        /// <summary>
        /// Like the int fields above, these are unmapped and never persisted.
        /// </summary>
        [NotMapped]
        public int? CodTipoPosColheitaInt { get; set; }

        [NotMapped]
        public int CodTalhaoInt { get; set; }
    }
}
