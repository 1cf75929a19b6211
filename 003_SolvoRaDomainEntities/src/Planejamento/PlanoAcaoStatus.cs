/*
 * Lookup row giving a required description to a status code, referenced by PlanoAcao rows through
 * a collection that starts empty.
 */
using System.Collections.Generic;
using SolvoRa.Domain.Entities.PlanoAcao;

namespace SolvoRa.Domain.Entities.Planejamento;

public partial class PlanoAcaoStatus : EntityBase
{
    public int? CodStatus { get; set; }

    public string DscStatus { get; set; } = null!;

    public virtual ICollection<PlanoAcao.PlanoAcao> PlanoAcaos { get; set; } = new List<PlanoAcao.PlanoAcao>();
}
