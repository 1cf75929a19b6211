/*
 * A project with a name, active and AbcCerrado flags, a Rezolve code, a description and start,
 * planned-end and closing dates. Its collections cover IR records, plans, property links, visits
 * and project activities, each empty on a new instance.
 */
using SolvoRa.Domain.Entities.Atividade;
using SolvoRa.Domain.Entities.Propriedade;

namespace SolvoRa.Domain.Entities.Common;

public class Projeto : EntityBase
{
    public int CodProjeto { get; set; }

    public string? NmProjeto { get; set; }

    public bool? StAtivo { get; set; }

    public bool? StAbcCerrado { get; set; }

    public int? CoProjetoRezolve { get; set; }

    public DateTime? DatInicioProjeto { get; set; }

    public DateTime? DatPrevisaoFimProjeto { get; set; }

    public DateTime? DatEncerramentoProjeto { get; set; }

    public string? DscProjeto { get; set; }

    /// <summary>
    /// A plain nullable int, unlike the Guid keys in ProjetoAtividade, which link projects to
    /// activities through join rows.
    /// </summary>
    public int? CodAtividade { get; set; }

    public virtual ICollection<Ir> Irs { get; set; } = new List<Ir>();
    public virtual ICollection<Planejamento.Planejamento> Planejamentos { get; set; } = new List<Planejamento.Planejamento>();
    public virtual ICollection<PropriedadeProjeto> PropriedadeProjetos { get; set; } = new List<PropriedadeProjeto>();
    public virtual ICollection<PropriedadeTecnico> PropriedadeTecnicos { get; set; } = new List<PropriedadeTecnico>();
    public virtual ICollection<PropriedadeUsuario> PropriedadeUsuarios { get; set; } = new List<PropriedadeUsuario>();
    public virtual ICollection<Visita> Visita { get; set; } = new List<Visita>();

    public virtual ICollection<ProjetoAtividade> ProjetoAtividade { get; set; } = new List<ProjetoAtividade>();
}
