/*
 * A Meta row belongs to one Planejamento and one Indicador through required Guids, and optionally
 * to a Talhao and a Safra. It holds current, planned and optional executed values over a start
 * date and an optional end date. Acao and PlanoAcao children hang off it, and MetaHis repeats its
 * value, date and key columns.
 */
using SolvoRa.Domain.Entities.PlanoAcao;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.Talhao;

namespace SolvoRa.Domain.Entities.Planejamento;

public partial class Meta: EntityBase
{
    public int? CodMeta { get; set; }

    public Guid? CodTalhao { get; set; }

    public Guid? CodSafra { get; set; }

    public Guid CodIndicador { get; set; }

    public Guid CodPlanejamento { get; set; }

    /// <summary>
    /// VlrAtual and VlrPlanejado are non-nullable, so both read 0 when unset. VlrExecutado stays
    /// null until a value is given.
    /// </summary>
    public decimal VlrAtual { get; set; }

    public decimal VlrPlanejado { get; set; }

    public decimal? VlrExecutado { get; set; }

    public DateTime DatInicio { get; set; }

    public DateTime? DatTermino { get; set; }

    public string? DscJustificativa { get; set; }

    /// <summary>
    /// Unmapped int twins cover three of the Guid keys. CodSafra has no twin here, though MetaHis
    /// carries one.
    /// </summary>
    [NotMapped]
    public int? CodTalhaoInt { get; set; }

    [NotMapped]
    public int CodIndicadorInt { get; set; }

    [NotMapped]
    public int CodPlanejamentoInt { get; set; }

    public virtual Indicador CodIndicadorNavigation { get; set; } = null!;

    public virtual Planejamento CodPlanejamentoNavigation { get; set; } = null!;

    public virtual Safra? CodSafraNavigation { get; set; }

    public virtual Talhao.Talhao? CodTalhaoNavigation { get; set; }

    public virtual ICollection<Acao> Acaos { get; set; } = new List<Acao>();

    public virtual ICollection<PlanoAcao.PlanoAcao> PlanoAcaos { get; set; } = new List<PlanoAcao.PlanoAcao>();

    /// <summary>
    /// Unmapped array, null by default, that EF Core never persists. Any content comes from the
    /// caller.
    /// </summary>
    [NotMapped]
    public string[]? AcoesExecutadas { get; set; }
}
