/*
 * Links one DqRegra to one Atividade through two Guid references, each with an unmapped int
 * companion. Both references are non-nullable, so an unset one holds Guid.Empty.
 */
using SolvoRa.Domain.Entities.Atividade;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.DataQuality;

public class DqRegraAtividade : EntityBase
{
    public int? CodDqRegraAtividade { get; set; }

    public Guid CodDqRegra { get; set; }
    
   [NotMapped]
   public int CodDqRegraInt { get; set; }

    public Guid CodAtividade { get; set; }

    [NotMapped]
    public int CodAtividadeInt { get; set; }

    public virtual Atividade.Atividade CodAtividadeNavigation { get; set; } = null!;

    public virtual DqRegra CodRegraNavigation { get; set; } = null!;
}
