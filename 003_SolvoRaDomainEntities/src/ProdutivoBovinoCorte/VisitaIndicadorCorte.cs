/*
 * Stores head counts for one visit by category and age band. Every count is nullable, so an
 * unanswered figure stays null rather than zero. VISITA_INDICADOR_SALVA is a public field, not a
 * property, and it is excluded from mapping.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.ProdutivoBovinoCorte
{
    public class VisitaIndicadorCorte : EntityBase
    {
        public VisitaIndicadorCorte()
        {
        }


        // PROPS

        [NotMapped] public bool? VISITA_INDICADOR_SALVA;


        public int? CodVisitaIndicadorCorte { get; set; }
        /// <summary>
        /// Required visit key. Its int twin below is unmapped.
        /// </summary>
        public Guid CodVisita { get; set; }
        /*USADA TEMPORARIAMENTE*/
        [NotMapped]  public int CodVisitaInt { get; set; }

        /// <summary>
        /// Counts run from here to the end of the class, and each defaults to null until it is
        /// assigned.
        /// </summary>
        public int? NuReprodutores { get; set; }
        public int? NuRufioes { get; set; }
        public int? NuMatrizes { get; set; }
        public int? NuFemeasAleitamento { get; set; }
        public int? NuFemeasRecria { get; set; }
        public int? NuFemeasTerminacao { get; set; }
        public int? NuMachosAleitamento { get; set; }
        public int? NuMachosRecria { get; set; }
        public int? NuMachosTerminacao { get; set; }
        public int? NuDoadoras { get; set; }
        public int? NuFem3A6 { get; set; }
        public int? NuMacho0A3 { get; set; }
        public int? NuMacho3A6 { get; set; }
        public int? NuFem0A3 { get; set; }
        public int? NuMachos6Acima { get; set; }
        public int? NuFemeas6Acima { get; set; }
    }
}
