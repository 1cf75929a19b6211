/*
 * Join row that links one abortion to one reason. Both keys are required, so both navigations are
 * declared non-null, and an abortion can hold several reasons.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;

public class OvLeiteMotivosAborto : EntityBase
{
    public int? CodOvLeiteMotivosAborto { get; set; }
    public Guid CodOvLeiteAborto { get; set; }
    [NotMapped]
    public int CodOvLeiteAbortoInt { get; set; }
    public Guid CodOvLeiteMotivoAborto { get; set; }
    [NotMapped]
    public int CodOvLeiteMotivoAbortoInt { get; set; }

    public virtual OvLeiteAborto CodAbortoNavigation { get; set; } = null!;

    public virtual OvLeiteMotivoAborto CodMotivoNavigation { get; set; } = null!;
}
