/*
 * Entity for the situation of a visit recommendation: a nullable int code, a name, and the
 * recommendations that point at it. Four fixed Guid keys name known situations, so code can
 * compare a RelVisitaRecomendacao.CodRelVisSituacaoRecomendacao against them.
 */
using System;
using System.Collections.Generic;

namespace SolvoRa.Domain.Entities.Common;

/// <summary>
/// Classe que representa a situação da Recomendação da Visita Técnica
/// </summary>
public partial class RelVisSituacaoRecomendacao : EntityBase
{
    public int? CodRelVisSituacaoRecomendacao { get; set; }


    public string DscNome { get; set; }

    /// <summary>
    /// Starts as an empty list, so a new instance can take recommendations without a null check.
    /// </summary>
    public virtual ICollection<RelVisitaRecomendacao> RelVisitaRecomendacaos { get; set; } = new List<RelVisitaRecomendacao>();

    #region "Resposta"
    /// <summary>
    /// Static readonly, so the string is parsed once when the type is first used, and later reads
    /// reuse that value.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Schema.NotMapped]
    public static readonly Guid ABERTO = Guid.Parse("C8857167-667B-4F29-90E5-4D208763F98E");

    [System.ComponentModel.DataAnnotations.Schema.NotMapped]
    public static readonly Guid CONCLUIDA = Guid.Parse("86A4003C-29CE-4239-BC95-6D0E9F2C0244");
    [System.ComponentModel.DataAnnotations.Schema.NotMapped]
    public static readonly Guid CANCELADA = Guid.Parse("BF760A96-E2BF-49D2-B21A-2A5D36DE4DA5");
    [System.ComponentModel.DataAnnotations.Schema.NotMapped]
    public static readonly Guid NAO_REALIZADA = Guid.Parse("5C916165-6A36-456D-9006-6B42CC8ADB4E");
    #endregion
}
