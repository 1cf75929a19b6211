using System;

namespace SolvoRa.Domain.Entities.Common;

/// <summary>
/// Classe que representa o relacionamento entre uma visita e as recomendações
/// </summary>
public partial class RelVisitaRecomendacao : EntityBase
{
    /// <summary>
    /// Nullable integer key kept beside the Guid key; it may be unset before the row is stored.
    /// </summary>
    public int? CodRelVisitaRecomendacao { get; set; }

    /// <summary>
    /// Período Inicial Coleta Informação
    /// </summary>
    public DateTime DatPeriodoInicial { get; set; }

    /// <summary>
    /// Período Final Coleta Informação
    /// </summary>
    public DateTime DatPeriodoFinal { get; set; }

    /// <summary>
    /// Chave da Visita do Técnico
    /// </summary>
    public Guid CodVisita { get; set; }

    /// <summary>
    /// chave para o Indicador ou a Coluna do Plano de Trabalho
    /// </summary>
    public Guid? CodIndicador { get; set; }

    /// <summary>
    ///  Relacionamento da visita com a situação da recomendação
    /// </summary>
    public Guid CodRelVisSituacaoRecomendacao { get; set; }

    /// <summary>
    /// Grupo da recomendação referente a visita
    /// </summary>
    public Guid CodGrupoRecomendacao { get; set; }

    /// <summary>
    /// recomendação
    /// </summary>
    public string DscRecomendacao { get; set; }

    #region "Atributos não-mapeados"
    /// <summary>
    /// NotMapped integer mirrors of the Guid foreign keys, never persisted. CodIndicadorInt is
    /// nullable to match the optional CodIndicador.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Schema.NotMapped]
    public int CodVisitaInt { get; set; }
    [System.ComponentModel.DataAnnotations.Schema.NotMapped]
    public int? CodIndicadorInt { get; set; }
    [System.ComponentModel.DataAnnotations.Schema.NotMapped]
    public int CodRelVisSituacaoRecomendacaoInt { get; set; }
    [System.ComponentModel.DataAnnotations.Schema.NotMapped]
    public int CodGrupoRecomendacaoInt { get; set; }
    #endregion

    /// <summary>
    /// CodIndicadorNavigation may be null because CodIndicador is optional; the other three foreign
    /// keys are required Guids.
    /// </summary>
    public virtual GrupoRecomendacao CodGrupoRecomendacaoNavigation { get; set; }
    public virtual Indicador CodIndicadorNavigation { get; set; }
    public virtual RelVisSituacaoRecomendacao CodRelVisSituacaoRecomendacaoNavigation { get; set; }
    public virtual Visita CodVisitaNavigation { get; set; }
}
