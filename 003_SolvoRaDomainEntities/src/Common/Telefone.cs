using SolvoRa.Domain.Entities.Usuario;
using System;

namespace SolvoRa.Domain.Entities.Common;

/// <summary>
/// Classe que representa o telefone do Usuario/Técnico
/// </summary>
public partial class Telefone : EntityBase
{
    /// <summary>
    /// Integer key kept beside the Guid key inherited from the base.
    /// </summary>
    public int CodTelefone { get; set; }

    /// <summary>
    /// Chave para o Usuario/Técnico
    /// </summary>
    public Guid CodUsuario { get; set; }

    /// <summary>
    /// Descrição do telefone
    /// </summary>
    public string DscTelefone { get; set; }

    /// <summary>
    /// Chave para o tipo de telefone
    /// </summary>
    public Guid? CodTipoTelefone { get; set; }


    #region "Atributos não-mapeados"
    /// <summary>
    /// NotMapped integer mirrors of the foreign keys, never persisted. CodTipoTelefoneInt is not
    /// nullable even though CodTipoTelefone is optional.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Schema.NotMapped]
    public int CodUsuarioInt { get; set; }

    [System.ComponentModel.DataAnnotations.Schema.NotMapped]
    public int CodTipoTelefoneInt { get; set; }
    #endregion

    /// <summary>
    /// May be null, since the phone type is optional.
    /// </summary>
    public virtual TipoTelefone CodTipoTelefoneNavigation { get; set; }

    public virtual SolvoRa.Domain.Entities.Usuario.Usuario CodUsuarioNavigation { get; set; }
}
