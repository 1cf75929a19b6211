/*
 * Lookup row that names an OleTipoHortalica. OleHortalica and OleVenda rows both point back to it,
 * and both collections start empty.
 */
using System.Collections.Generic;

namespace SolvoRa.Domain.Entities.Olericultura;

public partial class OleTipoHortalica: EntityBase
{
    public int? CodOleTipoHortalica { get; set; }

    public string NmTipoHortalica { get; set; } = null!;

    public virtual ICollection<OleHortalica> OleHortalicas { get; set; } = new List<OleHortalica>();

    public virtual ICollection<OleVenda> OleVenda { get; set; } = new List<OleVenda>();
}
