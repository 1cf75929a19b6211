/*
 * Lookup of a reason text, linked many-to-many to HisTalhao through CodHisTalhaos, which starts as
 * an empty list.
 */
using SolvoRa.Domain.Entities;

namespace SolvoRa.Domain.Entities.Talhao;

public class MotivoAlteracao : EntityBase
{
    public int? CodMotivoAlteracao { get; set; }

    public string DscMotivoAlteracao { get; set; }

    public virtual ICollection<HisTalhao> CodHisTalhaos { get; set; } = new List<HisTalhao>();

    public MotivoAlteracao() { }
}
