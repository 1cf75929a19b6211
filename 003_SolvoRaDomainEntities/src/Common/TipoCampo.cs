namespace SolvoRa.Domain.Entities.Common;

/// <summary>
/// Classe que representa os tipos de campo
/// </summary>
public partial class TipoCampo : EntityBase
{
    /// <summary>
    /// Integer key kept beside the Guid key inherited from the base.
    /// </summary>
    public int CodTipoCampo { get; set; }

    /// <summary>
    /// Nome do tipo de campo
    /// </summary>
    public string NmTipoCampo { get; set; }

    /// <summary>
    /// indica a mascara para o tipo de campo
    /// </summary>
    public string DsMarcara { get; set; }
}
