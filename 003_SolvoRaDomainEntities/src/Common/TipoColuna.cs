using System;
using System.Collections.Generic;

namespace SolvoRa.Domain.Entities.Common;

/// <summary>
/// Classe que representa as coluna de uma coluna/planilha de monitoramento
/// </summary>
public partial class TipoColuna : EntityBase
{

    #region "Constantes"
    /// <summary>
    /// Fixed Guids of the date and month/year column types; they must match the stored rows.
    /// </summary>
    public static readonly Guid DATA = Guid.Parse("B38F2183-F194-4C77-96E6-D2E18B5B9C8F");
    public static readonly Guid MESANO = Guid.Parse("B05F4AAE-1E03-4941-B0DE-CE5D475E34B2");
    #endregion

    /// <summary>
    /// Integer key kept beside the Guid key inherited from the base.
    /// </summary>
    public int CodTipoColuna { get; set; }

    /// <summary>
    /// Nome do tipo de coluna
    /// </summary>
    public string NmTipoColuna { get; set; }

    public virtual ICollection<Common.Coluna> Colunas { get; set; } = new List<Common.Coluna>();

    public virtual ICollection<SolvoRa.Domain.Entities.Isa.IsaPergunta> IsaPergunta { get; set; } = new List<SolvoRa.Domain.Entities.Isa.IsaPergunta>();
}
