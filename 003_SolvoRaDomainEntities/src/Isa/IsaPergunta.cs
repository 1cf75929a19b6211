/*
 * Defines a question inside an IsaGrupoPergunta, with a TipoColuna, a decimal NuMeta, a name and
 * an optional abbreviation. Questionnaires reuse it through IsaQuestionarioItem rows.
 */
using System.ComponentModel.DataAnnotations.Schema;
using SolvoRa.Domain.Entities.Common;

namespace SolvoRa.Domain.Entities.Isa;

public class IsaPergunta: EntityBase
{
    public Nullable<int> CodIsaPergunta { get; set; }
    public Guid CodIsaGrupoPergunta { get; set; }
    [NotMapped]
    public int CodIsaGrupoPerguntaInt { get; set; }
    public Guid CodTipoColuna { get; set; }
    [NotMapped]
    public int CodTipoColunaInt { get; set; }
    public decimal NuMeta { get; set; }
    public string NmPergunta { get; set; } = null!;
    public string? DscAbreviacao { get; set; }

    public virtual IsaGrupoPergunta CodGrupoPerguntaNavigation { get; set; } = null!;
    /// <summary>
    /// The navigation name mentions a question type, but it points to TipoColuna and matches
    /// CodTipoColuna.
    /// </summary>
    public virtual TipoColuna CodTipoPerguntaNavigation { get; set; } = null!;
    public virtual ICollection<IsaQuestionarioItem> IsaQuestionarioItems { get; set; } = new List<IsaQuestionarioItem>();

    public IsaPergunta()
    {
    }
}
