/*
 * Entity row for a Talhao at a Referencia date, holding TempoRega, NuVolume and NuFrequencia, with
 * an optional Periodo, FlgManejoFlorada, TipoIrrigacao and Safra. The int twins of the Guid keys
 * are NotMapped, so they are never saved.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.ProdutivoCafeicultura
{
    public class Irrigacao : EntityBase
    {
        public int? CodIrrigacao { get; set; }
        public Guid CodTalhao { get; set; }
        [NotMapped]
        public int CodTalhaoInt { get; set; }
        public string? FlgManejoFlorada { get; set; }
        public DateTime Referencia { get; set; }
        public string? Periodo { get; set; }
        public decimal TempoRega { get; set; }
        public decimal NuVolume { get; set; }
        /// <summary>
        /// Optional, so CodTipoIrrigacaoNavigation can be null even after loading.
        /// </summary>
        public Guid? CodTipoIrrigacao { get; set; }
        [NotMapped]
        public int? CodTipoIrrigacaoInt { get; set; }
        public decimal NuFrequencia { get; set; }
        public Guid? CodSafra { get; set; }
        [NotMapped]
        public int? CodSafraInt { get; set; }
        public virtual Common.Safra? CodSafraNavigation { get; set; }
        public virtual Talhao.Talhao? CodTalhaoNavigation { get; set; }
        public virtual TipoIrrigacao? CodTipoIrrigacaoNavigation { get; set; }
    }
}
