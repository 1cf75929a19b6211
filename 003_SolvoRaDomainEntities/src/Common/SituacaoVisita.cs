using System.Collections.Generic;

namespace SolvoRa.Domain.Entities.Common;

/// <summary>
/// Classe que representa as situações da visita
/// </summary>
public partial class SituacaoVisita : EntityBase
{
    /// <summary>
    /// codigo da situação
    /// </summary>
    public int CodSituacaoVisita { get; set; }

    /// <summary>
    /// descrição da situação
    /// </summary>
    public string DscSituacao { get; set; }


    /// <summary>
    /// Both collections start empty, so they are never null before loading.
    /// </summary>
    public virtual ICollection<Common.Visita> Visita { get; set; } = new List<Common.Visita>();

    public virtual ICollection<VisitaColuna> VisitaColunas { get; set; } = new List<VisitaColuna>();
}
