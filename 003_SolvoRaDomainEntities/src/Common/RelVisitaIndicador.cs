using System;

namespace SolvoRa.Domain.Entities.Common;

/// <summary>
/// Classe que representa o relacionamento entre uma visita e o Indicador
/// </summary>
public partial class RelVisitaIndicador : EntityBase
{

    /// <summary>
    /// Período Inicial Coleta Informação
    /// </summary>
    public DateTime DatPeriodoInicial { get; set; }

    /// <summary>
    /// Período Final Coleta Informação
    /// </summary>
    public DateTime DatPeriodoFinal { get; set; }

    /// <summary>
    /// Chave do Indicador
    /// </summary>
    public Guid CodIndicador { get; set; }

    /// <summary>
    /// Valor do Indicador
    /// </summary>
    public decimal? VlrInidicador { get; set; }

    /// <summary>
    /// Chave da Visita do Técnico
    /// </summary>
    public Guid CodVisita { get; set; }

    /// <summary>
    /// Texto de observação
    /// </summary>
    public string DscObservacao { get; set; }
    /// <summary>
    /// Integer key kept beside the Guid key inherited from the base; nullable, so it may be unset
    /// until the row is stored.
    /// </summary>
    public int? CodRelVisitaIndicador { get; set; }
    public decimal? NuResultado { get; set; }

    /// <summary>
    /// Safra referente à Visita Técnica
    /// </summary>
    public Guid? CodSafra { get; set; }


    /// <summary>
    /// Detalhes dos atributos
    /// </summary>
    [System.ComponentModel.DataAnnotations.Schema.NotMapped]
    public int CodSafraInt { get; set; }
    /// <summary>
    /// NotMapped integer mirrors of the Guid keys; they are never read from or written to the
    /// database, so callers must fill them and keep them in step themselves.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Schema.NotMapped]
    public int CodVisitaInt { get; set; }
    [System.ComponentModel.DataAnnotations.Schema.NotMapped]
    public int CodIndicadorInt { get; set; }
    /// <summary>
    /// Navigation for CodIndicador; with CodSafra nullable, CodSafraNavigation may be null for a
    /// visit indicator with no season.
    /// </summary>
    public virtual Indicador CodIndicadorNavigation { get; set; }
    public virtual Safra CodSafraNavigation { get; set; }
    public virtual Visita CodVisitaNavigation { get; set; }
}
