/*
 * An IsaGuia is a named, ordered guide that owns IsaGrupoPergunta groups and links to
 * questionnaires through IsaQuestionarioGuia rows. Both collections start empty rather than null.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.Isa;

public partial class IsaGuia : EntityBase
{
    public int? CodIsaGuia { get; set; }

    public string NmGuia { get; set; } = null!;

    public int NumOrdem { get; set; }

    public virtual ICollection<IsaGrupoPergunta> IsaGrupoPergunta { get; set; } = new List<IsaGrupoPergunta>();

    public virtual ICollection<IsaQuestionarioGuia> IsaQuestionarioGuia { get; set; } = new List<IsaQuestionarioGuia>();
}
