/*
 * Returns a recommendation situation with its key and name, and exposes fixed Guid constants that
 * other code can compare situation keys against.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Visita;

public class RelVisSituacaoRecomendacaoReturnDto : BaseReturnDto
{
    [JsonPropertyName("COD_REL_VIS_SITUACAO_RECOMENDACAO")]
    public int? CodRelVisSituacaoRecomendacao { get; set; }

    [JsonPropertyName("DSC_NOME")]
    public string? DscNome { get; set; }

    /// <summary>
    /// Static, so these values belong to the type rather than to any instance and are not written
    /// into an instance's JSON.
    /// </summary>
    [NotMapped]
    public static readonly Guid ABERTO = Guid.Parse("C8857167-667B-4F29-90E5-4D208763F98E");

    [NotMapped]
    public static readonly Guid CONCLUIDA = Guid.Parse("86A4003C-29CE-4239-BC95-6D0E9F2C0244");

    [NotMapped]
    public static readonly Guid CANCELADA = Guid.Parse("BF760A96-E2BF-49D2-B21A-2A5D36DE4DA5");

    [NotMapped]
    public static readonly Guid NAO_REALIZADA = Guid.Parse("5C916165-6A36-456D-9006-6B42CC8ADB4E");
}
