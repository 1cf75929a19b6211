using System;

namespace SolvoRa.Domain.Entities.Common
{
    /// <summary>
    /// Dairy-herd counts for one visit, broken down by sex and age band in months. Every count is
    /// nullable, so absent is different from zero, and any sum has to decide how to treat nulls.
    /// </summary>
    public class VisitaIndicadorLeite : EntityBase
    {
        public int? CodVisitaIndicadorLeite { get; set; }
        public Guid CodVisita { get; set; }
        public decimal? NuProducaoLeite { get; set; }
        public int? NuVacasLactacao { get; set; }
        public int? NuFem0A12Aleitamento { get; set; }
        public int? NuFem12A24 { get; set; }
        public int? NuFem24A36 { get; set; }
        public int? NuFemMaior36 { get; set; }
        public int? NuVacasSecas { get; set; }
        public int? NuFemReceptora { get; set; }
        public int? NuFemDoadora { get; set; }
        public int? NuMachos0A12Aleitamento { get; set; }
        public int? NuMachosMaior12 { get; set; }
        public int? NuRufioes { get; set; }
        public int? NuReprodutores { get; set; }
        public int? NuFem0A12Desaleitadas { get; set; }
        public int? NuMachos0A12Desaleitados { get; set; }
    }
}
