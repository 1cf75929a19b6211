/*
 * Lookup with a number, a name and a required FlgPerene flag that is false unless it is set.
 */
using SolvoRa.Domain.Entities;

namespace SolvoRa.Domain.Entities.Tipo;

public class TipoForrageira : EntityBase
{
    public int? CodTipoForrageira { get; set; }

    public string NmForrageira { get; set; }

    public bool FlgPerene { get; set; }

    public TipoForrageira() { }
}
