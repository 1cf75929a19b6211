/*
 * An IR record that ties a required project to an optional activity, property, technician and
 * item. It carries Rezolve visit and approval-status codes plus active and consistency-analysis
 * flags. Its per-column values hang off IrColunas.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.Common;

public class Ir : EntityBase
{
    public int? CodIr { get; set; }

    public Guid? CodAtividade { get; set; }

    public Guid? CodPropriedade { get; set; }

    public Guid CodProjeto { get; set; }

    public Guid? CodTecnico { get; set; }

    public Guid? CodItem { get; set; }

    public bool? FlgAtivo { get; set; }

    public string? CoVisitaRezolve { get; set; }

    public string? CoStatusAprovacaoRezolve { get; set; }

    public bool? FlgAnaliseConsistencia { get; set; }
    /// <summary>
    /// Int mirrors of the five keys, not persisted. CodProjetoInt still reads 0 even though
    /// CodProjeto is required.
    /// </summary>
    [NotMapped]
    public int CodAtividadeInt { get; set; }
    [NotMapped]
    public int CodPropriedadeInt { get; set; }
    [NotMapped]
    public int CodProjetoInt { get; set; }
    [NotMapped]
    public int CodTecnicoInt { get; set; }
    [NotMapped]
    public int CodItemInt { get; set; }

    public virtual Atividade.Atividade? CodAtividadeNavigation { get; set; }
    public virtual Item? CodItemNavigation { get; set; }

    public virtual Projeto CodProjetoNavigation { get; set; } = null!;

    public virtual Propriedade.Propriedade? CodPropriedadeNavigation { get; set; }

    public virtual Usuario.Usuario? CodTecnicoNavigation { get; set; }

    public virtual ICollection<IrColuna> IrColunas { get; set; } = new List<IrColuna>();
}
