/*
 * A PlanejamentoJustificativa row is a dated, required text attached to one Planejamento by a
 * required Guid with an unmapped int twin. Its Planejamento navigation is declared non-null but
 * holds null until loaded.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.Planejamento;

public partial class PlanejamentoJustificativa: EntityBase
{
    public int? CodPlanejamentoJustificativa { get; set; }

    public string DscJustificativa { get; set; } = null!;

    public DateTime DatJustificativa { get; set; }

    public Guid CodPlanejamento { get; set; }

    [NotMapped]
    public int CodPlanejamentoInt { get; set; }

    public virtual Planejamento CodPlanejamentoNavigation { get; set; } = null!;
}
