/*
 * Binds one DqParamRegra to one Regional and one Atividade and carries that pairing's own value in
 * VlrParametro. Each of the three Guid references has an unmapped int companion and a navigation
 * property.
 */
using SolvoRa.Domain.Entities.Atividade;
using SolvoRa.Domain.Entities.Endereco;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.DataQuality;

public class DqParamRegraVinc : EntityBase
{
    public int? CodDqParamRegraVinc { get; set; }

    public Guid CodDqParamRegra { get; set; }

    [NotMapped]
    public int CodDqParamRegraInt { get; set; }

    public Guid CodRegional { get; set; }

    [NotMapped]
    public int CodRegionalInt { get; set; }

    public Guid CodAtividade { get; set; }

    [NotMapped]
    public int CodAtividadeInt { get; set; }

    /// <summary>
    /// Nullable, so null when the pairing stores no value.
    /// </summary>
    public string? VlrParametro { get; set; }


    public virtual Atividade.Atividade CodAtividadeNavigation { get; set; } = null!;

    public virtual DqParamRegra CodParamRegraNavigation { get; set; } = null!;

    public virtual Regional CodRegionalNavigation { get; set; } = null!;
}
