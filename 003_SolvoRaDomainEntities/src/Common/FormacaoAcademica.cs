/*
 * An academic formation lookup with an active flag and an NuOrdem ordering value, referenced by
 * education entries.
 */
namespace SolvoRa.Domain.Entities.Common;

public class FormacaoAcademica : EntityBase
{
    public int? CodFormacaoAcademica { get; set; }

    public string? DscFormacaoAcademica { get; set; }

    public bool? StAtivo { get; set; }

    public int? NuOrdem { get; set; }

    public virtual ICollection<Escolaridade> Escolaridades { get; set; } = new List<Escolaridade>();
}
