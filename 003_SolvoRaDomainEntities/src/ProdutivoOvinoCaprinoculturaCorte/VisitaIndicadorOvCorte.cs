/*
 * Entity row of nullable integer counts tied to one visit through CodVisita. It declares no
 * navigation properties, so the visit is reached only through the key.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaCorte
{
    public class VisitaIndicadorOvCorte : EntityBase
    {
        public int? CodVisitaIndicadorOvCorte { get; set; }
        public Guid CodVisita { get; set; }
        [NotMapped]
        public int CodVisitaInt { get; set; }
        /// <summary>
        /// Every count is nullable, so null marks an unset value separately from 0.
        /// </summary>
        public int? NuFemDoadoras { get; set; }
        public int? NuFem3A6 { get; set; }
        public int? NuMacho0A3 { get; set; }
        public int? NuRufioes { get; set; }
        public int? NuMatrizesSecas { get; set; }
        public int? NuMatrizesAdultas { get; set; }
        public int? NuMacho3A6 { get; set; }
        public int? NuFem0A3 { get; set; }
        public int? NuReprodutores { get; set; }
        public int? NuMatrizesLactacao { get; set; }
        public int? NuMachos6Acima { get; set; }
        public int? NuFemeas6Acima { get; set; }
    }
}
