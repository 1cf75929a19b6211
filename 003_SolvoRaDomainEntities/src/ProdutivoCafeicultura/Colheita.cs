/*
 * Entity row for one Talhao and one TipoColheita at a Referencia date, holding AreaColhida,
 * NuServico, LitrosColhido, VolColhido and NuDias, with an optional Safra. The NotMapped int twins
 * of the Guid keys are ignored by EF and never persisted.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.ProdutivoCafeicultura
{
    public class Colheita : EntityBase
    {
        public int? CodColheita { get; set; }
        public Guid CodTalhao { get; set; }
        [NotMapped]
        public int CodTalhaoInt { get; set; }
        public Guid CodTipoColheita { get; set; }
        [NotMapped]
        public int CodTipoColheitaInt { get; set; }
        public DateTime Referencia { get; set; }
        public decimal AreaColhida { get; set; }
        public int NuServico { get; set; }
        public decimal LitrosColhido { get; set; }
        public decimal VolColhido { get; set; }
        public int NuDias { get; set; }
        /// <summary>
        /// Nullable, so a row may have no Safra; CodSafraNavigation then stays null.
        /// </summary>
        public Guid? CodSafra { get; set; }
        [NotMapped]
        public int? CodSafraInt { get; set; }
        public virtual Common.Safra? CodSafraNavigation { get; set; }
        public virtual Talhao.Talhao? CodTalhaoNavigation { get; set; }
        public virtual TipoColheita? CodTipoColheitaNavigation { get; set; }
    }
}
