/*
 * Lookup of abortion reasons, reachable both through the join rows and directly from OvLeiteAborto
 * rows.
 */
namespace SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;

public class OvLeiteMotivoAborto : EntityBase
{
    public int? CodOvLeiteMotivoAborto { get; set; }
    public string? DscMotivo { get; set; }

    public virtual ICollection<OvLeiteMotivosAborto> OvLeiteMotivosAbortos { get; set; } = new List<OvLeiteMotivosAborto>();
    /// <summary>
    /// A second, direct link to abortions alongside the join-row collection above.
    /// </summary>
    public virtual ICollection<OvLeiteAborto> OvLeiteAbortoRows { get; set; } = new List<OvLeiteAborto>();
}
