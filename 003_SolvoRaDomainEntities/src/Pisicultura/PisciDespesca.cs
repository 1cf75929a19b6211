/*
 * A PisciDespesca row belongs to one PisciLote and holds an optional final weight, an exit date
 * and a FlgKiloPGrama flag. Its animal count is required and reads 0 when unset, and the lote Guid
 * has an unmapped int twin.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using SolvoRa.Domain.Entities.Talhao;

namespace SolvoRa.Domain.Entities.Pisicultura;

public partial class PisciDespesca: EntityBase
{
    public int? CodPisciDespesca { get; set; }

    public Guid CodPisciLote { get; set; }

    [NotMapped]
    public int CodPisciLoteInt { get; set; }

    public decimal? NuPesoFinal { get; set; }

    public DateTime? DatSaida { get; set; }

    public int NuAnimaisDespescado { get; set; }

    public bool? FlgKiloPGrama { get; set; }

    public virtual PisciLote? CodLoteNavigation { get; set; }
}
