/*
 * Per-visit indicator record keyed by CodVisita, with an optional decimal NuProducaoLeite. It
 * holds counts split across fields named by group, such as NuFem0A3, NuMachos3A6 and NuRufioes.
 * Every count is nullable, so a missing value stays distinct from zero.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;

public partial class VisitaIndicadorOvLeite : EntityBase
{
    public int? CodVisitaIndicadorOvLeite { get; set; }

    public Guid CodVisita { get; set; }
    
    [NotMapped]
    public int CodVisitaInt { get; set; }

    public decimal? NuProducaoLeite { get; set; }

    public int? NuMatrizesSecas { get; set; }

    public int? NuFem6Acima { get; set; }

    public int? NuMachos6Acima { get; set; }

    public int? NuReprodutores { get; set; }

    public int? NuMachos3A6 { get; set; }

    public int? NuMatrizesLactacao { get; set; }

    public int? NuFem3A6 { get; set; }

    public int? NuFem0A3 { get; set; }

    public int? NuRufioes { get; set; }

    public int? NuMatrizesAdultas { get; set; }

    public int? NuMachos0A3 { get; set; }
}
