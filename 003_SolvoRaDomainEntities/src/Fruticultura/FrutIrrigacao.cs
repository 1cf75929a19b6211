/*
 * Irrigation record for one Talhao using a TipoIrrigacao from the ProdutivoCafeicultura namespace.
 * It holds optional dates, a fertirrigation flag, turn counts and volumes.
 */
using System.ComponentModel.DataAnnotations.Schema;
using SolvoRa.Domain.Entities.ProdutivoCafeicultura;
using SolvoRa.Domain.Entities.Talhao;

namespace SolvoRa.Domain.Entities.Fruticultura;

public class FrutIrrigacao : EntityBase
{
    public Nullable<int> CodFrutIrrigacao { get; set; }
    public Guid CodTalhao { get; set; }
    [NotMapped]
    public int CodTalhaoInt { get; set; }
    public Guid CodTipoIrrigacao { get; set; }
    [NotMapped]
    public int CodTipoIrrigacaoInt { get; set; }
    public Nullable<DateTime> DatInicio { get; set; }
    public Nullable<DateTime> DatTermino { get; set; }
    /// <summary>
    /// Plain bool, so an unset value is saved as false, never null.
    /// </summary>
    public bool FlgFertirrigacao { get; set; }
    /// <summary>
    /// Turn counts are ints and volumes are decimals; each of the four may be null on its own.
    /// </summary>
    public Nullable<int> QtdTurnos { get; set; }
    public Nullable<int> QtdTurnoRega { get; set; }
    public Nullable<decimal> NuVolume { get; set; }
    public Nullable<decimal> NuVolumeTurno { get; set; }

    public virtual Talhao.Talhao CodTalhaoNavigation { get; set; } = null!;
    public virtual TipoIrrigacao CodTipoIrrigacaoNavigation { get; set; } = null!;

    public FrutIrrigacao()
    {
    }
}
