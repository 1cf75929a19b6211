using System.Collections.Generic;

namespace SolvoRa.Domain.Entities.Common;

/// <summary>
/// Classe que representa o Tipo de Telefone do Usuário/Técnico
/// </summary>
public partial class TipoTelefone : EntityBase
{
    /// <summary>
    /// Integer key kept beside the Guid key inherited from the base.
    /// </summary>
    public int CodTipoTelefone { get; set; }

    /// <summary>
    /// Descrição do Tipo de Telefone
    /// </summary>
    public string DscTipoTelefone { get; set; }

    public virtual ICollection<Telefone> Telefones { get; set; } = new List<Telefone>();
}
