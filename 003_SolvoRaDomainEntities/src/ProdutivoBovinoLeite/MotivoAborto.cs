/*
 * Lookup of reason descriptions, linked to Aborto records through MotivosAborto join rows.
 */
using SolvoRa.Domain.Entities;
using System.Collections.Generic;

namespace SolvoRa.Domain.Entities.ProdutivoBovinoLeite;

public class MotivoAborto : EntityBase
{
    public int? CodMotivoAborto { get; set; }

    public string DscMotivo { get; set; }

    public virtual ICollection<MotivosAborto> MotivosAbortos { get; set; } = new List<MotivosAborto>();
}
