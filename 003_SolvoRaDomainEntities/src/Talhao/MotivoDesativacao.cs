/*
 * Lookup of a reason text; each MotivoDesativacaoTalhao that cites it appears in
 * MotivoDesativacaoTalhaos, which is an empty list on a new instance.
 */
using SolvoRa.Domain.Entities;

namespace SolvoRa.Domain.Entities.Talhao;

public class MotivoDesativacao : EntityBase
{
    public int? CodMotivoDesativacao { get; set; }

    public string DscMotivo { get; set; }

    public virtual ICollection<MotivoDesativacaoTalhao> MotivoDesativacaoTalhaos { get; set; } = new List<MotivoDesativacaoTalhao>();

    public MotivoDesativacao() { }
}
