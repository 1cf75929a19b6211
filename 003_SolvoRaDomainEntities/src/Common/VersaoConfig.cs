using System;

namespace SolvoRa.Domain.Entities.Common;

/// <summary>
/// Classe que representa as versões de configuração
/// </summary>
public partial class VersaoConfig : EntityBase
{
    /// <summary>
    /// Integer version code; DatVersao marks when this version starts to apply.
    /// </summary>
    public int CodVersao { get; set; }

    /// <summary>
    /// descrição da versão
    /// </summary>
    public string DscVersao { get; set; }

    /// <summary>
    /// informa a data inicial de uma determinada versão
    /// </summary>
    public DateTime DatVersao { get; set; }
}
