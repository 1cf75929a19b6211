/*
 * A join row linking one project to one activity by Guid keys. Both navigations are required.
 */
namespace SolvoRa.Domain.Entities.Common;

public class ProjetoAtividade : EntityBase
{
    public Guid CodProjeto { get; set; }

    public Guid CodAtividade { get; set; }

    public virtual Projeto Projeto { get; set; } = null!;

    public virtual Atividade.Atividade Atividade { get; set; } = null!;
}
