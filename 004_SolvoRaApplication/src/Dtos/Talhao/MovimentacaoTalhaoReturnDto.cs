/*
 * Guid-keyed MOVIMENTACAO_TALHAO record on BaseReturnDto, with nested return objects and
 * upper-case JSON keys, plus three NotMapped fields.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Talhao;

public class MovimentacaoTalhaoReturnDto : BaseReturnDto
{
    /// <summary>
    /// Holds int-keyed MotivoDesativacaoTalhaoDto items rather than return DTOs. It starts as an
    /// empty list, so it is null only if set to null.
    /// </summary>
    [JsonPropertyName("MOTIVO_DESATIVACAO_TALHAO")]
    public virtual ICollection<MotivoDesativacaoTalhaoDto> MOTIVO_DESATIVACAO_TALHAO { get; set; }
    = new List<MotivoDesativacaoTalhaoDto>();

    [JsonPropertyName("COD_MOVIMENTACAO_TALHAO")]
    public int? CodMovimentacaoTalhao { get; set; }

    [JsonPropertyName("DSC_OBSERVACAO")]
    public string DscObservacao { get; set; }

    [JsonPropertyName("DAT_MOVIMENTACAO")]
    public DateTime DatMovimentacao { get; set; }

    [JsonPropertyName("COD_TALHAO")]
    public Guid CodTalhao { get; set; }

    [JsonPropertyName("TALHAO")]
    public TalhaoReturnDto Talhao { get; set; }

    [JsonPropertyName("COD_TIPO_MOVIMENTACAO")]
    public Guid? CodTipoMovimentacao { get; set; }

    /// <summary>
    /// The JSON key TIPO_MOVIMENTACAO_TALHAO differs from the property name TipoMovimentacao.
    /// </summary>
    [JsonPropertyName("TIPO_MOVIMENTACAO_TALHAO")]
    public TipoMovimentacaoTalhaoReturnDto TipoMovimentacao { get; set; }

    [JsonPropertyName("COD_ESTAGIO_TALHAO")]
    public Guid? CodEstagioTalhao { get; set; }

    [JsonPropertyName("ESTAGIO_TALHAO")]
    public EstagioTalhaoReturnDto EstagioTalhao { get; set; }

    [JsonPropertyName("COD_SAFRA")]
    public Guid? CodSafra { get; set; }

    /// <summary>
    /// Prefixed with Dtos.Safra because that namespace has no using here.
    /// </summary>
    [JsonPropertyName("SAFRA")]
    public Dtos.Safra.SafraReturnDto Safra { get; set; }

    [JsonPropertyName("DAT_INCLUSAO")]
    public DateTime DatInclusao { get; set; }

    /// <summary>
    /// NotMapped only tells Entity Framework to skip these fields. With no JsonIgnore they are
    /// still serialized, and both Allow flags default to true.
    /// </summary>
    [NotMapped]
    public int? Order { get; set; }
    [NotMapped]
    public bool? AllowUpdating { get; set; } = true;
    [NotMapped]
    public bool? AllowDeleting { get; set; } = true;
}
