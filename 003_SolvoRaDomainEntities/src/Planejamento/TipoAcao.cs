/*
 * Lookup row that names an Acao type, optionally scoped to one Propriedade by a nullable Guid.
 * Unlike most entities here, it has no unmapped int twin for that key.
 */
using System;
using System.Collections.Generic;
using SolvoRa.Domain.Entities.Propriedade;

namespace SolvoRa.Domain.Entities.Planejamento;

public partial class TipoAcao : EntityBase
{
    public string DscTipoAcao { get; set; } = null!;

    public int? CodTipoAcao { get; set; }
     
    public Guid? CodPropriedade { get; set; }

    public virtual Propriedade.Propriedade? CodPropriedadeNavigation { get; set; }

    public virtual ICollection<Acao> Acaos { get; set; } = new List<Acao>();
}
