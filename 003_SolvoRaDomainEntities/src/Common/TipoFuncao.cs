using System.Collections.Generic;

namespace SolvoRa.Domain.Entities.Common;

/// <summary>
/// Classe que representa a função de um Cliente/Usuario em uma determinada propriedade
/// </summary>
public partial class TipoFuncao : EntityBase
{
    /// <summary>
    /// Integer key kept beside the Guid key inherited from the base.
    /// </summary>
    public int CodTipoFuncao { get; set; }

    /// <summary>
    /// Descrição do Tipo de Função
    /// </summary>
    public string DsTipoFuncao { get; set; }

    /// <summary>
    /// Starts as an empty list, so it is never null before loading.
    /// </summary>
    public virtual ICollection<Propriedade.PropriedadeUsuario> PropriedadeUsuarios { get; set; } = new List<Propriedade.PropriedadeUsuario>();
}
