/*
 * Row that repeats most of a Talhao's columns (name, areas, activation dates, flags, stage,
 * irrigation, activity, crop year) and adds DatColheita, which Talhao lacks, while leaving out
 * CodPropriedade and DscObservacao. Because it is a separate row with its own columns, its values
 * stay as stored when the Talhao changes. It has a required link to a Talhao and an optional link
 * to a parent Talhao. It is joined many-to-many to MotivoAlteracao.
 */
using System.ComponentModel.DataAnnotations.Schema;
using SolvoRa.Domain.Entities.Atividade;
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.ProdutivoCafeicultura;
using SolvoRa.Domain.Entities;

namespace SolvoRa.Domain.Entities.Talhao;

public class HisTalhao : EntityBase
{
    public int? CodHisTalhao { get; set; }

    /// <summary>
    /// This is a Guid, unlike the int? Talhao.CodTalhao, so the two are never interchangeable; it
    /// is required, while the parent reference below may be null.
    /// </summary>
    public Guid CodTalhao { get; set; }

    public Guid? CodTalhaoPai { get; set; }

    public Guid? CodTipoIrrigacao { get; set; }

    public Guid? CodEstagioTalhao { get; set; }

    public Guid? CodPropriedadeArea { get; set; }

    public string NmTalhao { get; set; }

    public decimal NuAreaTotal { get; set; }

    public DateTime? DatAtivacao { get; set; }

    public DateTime? DatInativacao { get; set; }

    public bool FlgAtivo { get; set; }

    public decimal? NuAreaAcudeRepresa { get; set; }

    public decimal? NuAreaBenfeitoria { get; set; }

    public decimal? NuAreaEstrada { get; set; }

    public decimal? NuAreaApp { get; set; }

    public decimal? NuAreaReservaLegal { get; set; }

    public Guid? CodAtividade { get; set; }

    public bool? FlgArrendado { get; set; }

    public bool? FlgPerenidadeAnual { get; set; }

    public bool? FlgConsorciada { get; set; }

    public Guid? CodSafra { get; set; }

    public DateTime? DatPlantio { get; set; }

    public DateTime? DatColheita { get; set; }

    /// <summary>
    /// The NotMapped int fields are neither read nor written by EF Core, and this class never sets
    /// them, so they stay 0 unless callers fill them.
    /// </summary>
    [NotMapped]
    public int CodTalhaoInt { get; set; }

    [NotMapped]
    public int CodTalhaoPaiInt { get; set; }

    [NotMapped]
    public int CodTipoIrrigacaoInt { get; set; }

    [NotMapped]
    public int CodEstagioTalhaoInt { get; set; }

    [NotMapped]
    public int CodSafraInt { get; set; }

    [NotMapped]
    public int CodAtividadeInt { get; set; }

    public virtual Entities.Atividade.Atividade CodAtividadeNavigation { get; set; }

    public virtual EstagioTalhao CodEstagioTalhaoNavigation { get; set; }

    public virtual Common.Safra CodSafraNavigation { get; set; }

    /// <summary>
    /// This and the next property are two distinct links to Talhao, so loading one does not load
    /// the other.
    /// </summary>
    public virtual Talhao CodTalhaoNavigation { get; set; }

    public virtual Talhao CodTalhaoPaiNavigation { get; set; }

    public virtual TipoIrrigacao CodTipoIrrigacaoNavigation { get; set; }

    /// <summary>
    /// Collections on both this side and MotivoAlteracao.CodHisTalhaos give EF Core a many-to-many
    /// link; it starts as an empty list, so callers can Add without a null check.
    /// </summary>
    public virtual ICollection<MotivoAlteracao> CodMotivoAlteracaos { get; set; } = new List<MotivoAlteracao>();

    public HisTalhao() { }
}
