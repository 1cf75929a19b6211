/*
 * Links one DqRegra to one Regional by non-nullable Guid references. Each is paired with an int
 * companion that NotMapped keeps out of the database, and both parents are exposed as navigations.
 */
using SolvoRa.Domain.Entities.Endereco;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.DataQuality;

public class DqRegraRegional : EntityBase
{
    public int? CodDqRegraRegional { get; set; }

    public Guid CodDqRegra { get; set; }

    [NotMapped]
    public int CodDqRegraInt { get; set; }

    public Guid CodRegional { get; set; }

    [NotMapped]
    public int CodRegionalInt { get; set; }
    public virtual Endereco.Regional CodRegionalNavigation { get; set; } = null!;

    public virtual DqRegra CodRegraNavigation { get; set; } = null!;
}
