/*
 * Defines an indicator: its number, description, acronym, period in months and optional unit of
 * measure. Flags mark general, weighted-average, monthly and annual use. Activities, indicator
 * configs, goals and visit indicator and recommendation records all reference it.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.Common;

public class Indicador : EntityBase
{
    public int? CodIndicador { get; set; }

    public int NuIndicador { get; set; }

    public string DscIndicador { get; set; } = null!;

    public string? DscSigla { get; set; }

    public int NuMesPeriodo { get; set; }

    public Guid? CodUnidadeMedida { get; set; }

    public bool FlgGeral { get; set; }

    public bool FlgMediaPonderada { get; set; }

    public string? TxtDescricao { get; set; }

    public bool? FlgMensal { get; set; }

    public bool? FlgAnual { get; set; }

    /// <summary>
    /// Unit text stored beside the CodUnidadeMedida key. Nothing in this class keeps the two
    /// consistent.
    /// </summary>
    public string? DscUnidadeMedida { get; set; }

    public int? Seq { get; set; }
    /// <summary>
    /// Not persisted; an int copy of CodUnidadeMedida that is 0 unless set.
    /// </summary>
    [NotMapped]
    public int CodUnidadeMedidaInt { get; set; }

    /// <summary>
    /// Declared non-nullable, but it is null when CodUnidadeMedida is null or the relation is not
    /// loaded.
    /// </summary>
    public virtual UnidadeMedida CodUnidadeMedidaNavigation { get; set; } = null!;

    public virtual ICollection<Atividade.AtividadeIndicador> AtividadeIndicadors { get; set; } = new List<Atividade.AtividadeIndicador>();

    public virtual ICollection<IndicadorConfig> IndicadorConfigs { get; set; } = new List<IndicadorConfig>();

    public virtual ICollection<Planejamento.Meta> Meta { get; set; } = new List<Planejamento.Meta>();

    public virtual ICollection<RelVisitaIndicador> RelVisitaIndicadors { get; set; } = new List<RelVisitaIndicador>();

    public virtual ICollection<RelVisitaRecomendacao> RelVisitaRecomendacaos { get; set; } = new List<RelVisitaRecomendacao>();
}
