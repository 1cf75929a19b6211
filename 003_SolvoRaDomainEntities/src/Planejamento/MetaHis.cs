/*
 * MetaHis repeats the Meta value, date and key columns and adds the source CodMeta and an optional
 * CodPlanejamentoHis. All keys are flat Guids with no navigation properties, so nothing is loaded
 * or tracked through it. Its unmapped int twins cover all six keys.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.Planejamento;

public partial class MetaHis: EntityBase
{
    public int? CodMetaHis { get; set; }
    /// <summary>
    /// CodMeta is a required Guid here, unlike the nullable int CodMeta on Meta itself.
    /// </summary>
    public Guid CodMeta { get; set; }
    public Guid? CodTalhao { get; set; }
    public Guid CodIndicador { get; set; }
    public Guid CodPlanejamento { get; set; }
    public Guid? CodSafra { get; set; }
    public decimal VlrAtual { get; set; }
    public decimal VlrPlanejado { get; set; }
    public decimal? VlrExecutado { get; set; }
    public DateTime DatInicio { get; set; }
    public DateTime? DatTermino { get; set; }
    public string? DscJustificativa { get; set; }
    public Guid? CodPlanejamentoHis { get; set; }

    [NotMapped]
    public int? CodPlanejamentoHisInt { get; set; }
    [NotMapped]
    public int CodMetaInt { get; set; }
    [NotMapped]
    public int? CodTalhaoInt { get; set; }
    [NotMapped]
    public int CodIndicadorInt { get; set; }
    [NotMapped]
    public int CodPlanejamentoInt { get; set; }
    [NotMapped]
    public int? CodSafraInt { get; set; }
    [NotMapped]
    public string[]? AcoesExecutadas { get; set; }
}
