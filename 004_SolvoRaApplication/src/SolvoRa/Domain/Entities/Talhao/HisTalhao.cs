/*
 * Holds a history snapshot of a plot. Each property mirrors a Talhao field of the same name,
 * filled by copying when the service records history. Audit columns come from Auditable.
 */
using System;

namespace SolvoRa.Domain.Entities.Talhao;

public partial class HisTalhao : Auditable
{
    /// <summary>
    /// RowId of the plot this snapshot was copied from.
    /// </summary>
    public Guid? CodTalhao { get; set; }

    public Guid? CodTalhaoPai { get; set; }

    public Guid? CodTipoIrrigacao { get; set; }

    public Guid? CodEstagioTalhao { get; set; }

    public string? NmTalhao { get; set; }

    public decimal? NuAreaTotal { get; set; }

    public DateTime? DatAtivacao { get; set; }

    public DateTime? DatInativacao { get; set; }

    public bool? FlgAtivo { get; set; }

    public decimal? NuAreaAcudeRepresa { get; set; }

    public decimal? NuAreaBenfeitoria { get; set; }

    public decimal? NuAreaEstrada { get; set; }

    public decimal? NuAreaApp { get; set; }

    public decimal? NuAreaReservaLegal { get; set; }

    public Guid? CodAtividade { get; set; }

    public bool? FlgArrendado { get; set; }

    public bool FlgConsorciada { get; set; }

    public bool FlgPerenidadeAnual { get; set; }

    public DateTime? DatPlantio { get; set; }

    /// <summary>
    /// RetornaHisTalhao does not assign this field, so it stays null in the snapshots that method
    /// builds.
    /// </summary>
    public DateTime? DatColheita { get; set; }

    public Guid? CodSafra { get; set; }
}
