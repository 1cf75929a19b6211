using SolvoRa.Domain.Entities.Usuario;
using System.Collections.Generic;

namespace SolvoRa.Domain.Entities.Common;

/// <summary>
/// Classe que representa as situações para relacionamento de visita
/// </summary>
public partial class SituacaoRelVisita : EntityBase
{
    /// <summary>
    /// codigo da situação
    /// </summary>
    public int? CodSituacaoRelVisita { get; set; }

    /// <summary>
    /// descrição da situação
    /// </summary>
    public string DscSituacao { get; set; }
    /// <summary>
    /// Starts as an empty list, so it is never null before loading.
    /// </summary>
    public virtual ICollection<Visita> Visita { get; set; } = new List<Visita>();
}
