using SolvoRa.Application.Dtos.Fip;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Requests.Fip;

/// <summary>
/// Request recording one completed activity on a recovery area.
/// </summary>
public class FipAtividadesRealizadasRequest : RequestBase
{
    /// <summary>
    /// Identificação única da área do FIP (COD_FIP_AREA).
    /// </summary>
    /// <remarks>
    /// Este campo é obrigatório e representa a área onde a atividade será registrada.
    /// </remarks>
    /// <example>
    /// "323e4567-e89b-12d3-a456-426614174000"
    /// </example>
    [JsonPropertyName("COD_FIP_AREA")]
    public Guid CodFipArea { get; set; }

    /// <summary>
    /// Identificação única do tipo de atividade realizada (COD_TIPO_ATIVIDADE).
    /// </summary>
    /// <remarks>
    /// Este campo é obrigatório e especifica o tipo de atividade que está sendo registrada.
    /// </remarks>
    /// <example>
    /// "4f3e4567-e89b-12d3-a456-426614174000"
    /// </example>
    [JsonPropertyName("COD_TIPO_ATIVIDADE")]
    public Guid CodFipTipoAtividade { get; set; }

    /// <summary>
    /// Data em que a atividade foi realizada (DAT_ATIVIDADE).
    /// </summary>
    /// <remarks>
    /// Este campo é obrigatório e deve ser fornecido no formato UTC (ISO 8601).
    /// </remarks>
    [JsonPropertyName("DAT_ATIVIDADE")]
    public DateTime DatAtividade { get; set; }

    /// <summary>
    /// Descrição ou observações sobre a atividade realizada (DSC_OBSERVACAO).
    /// </summary>
    /// <remarks>
    /// Este campo é opcional e permite incluir informações adicionais sobre a atividade realizada.
    /// </remarks>
    /// <example>
    /// "Plantio de mudas de café realizado conforme planejamento."
    /// </example>
    [JsonPropertyName("DSC_OBSERVACAO")]
    public string? DscObservacao { get; set; }

    [JsonPropertyName("FIP_AREA")]
    public FipAreaReturnDto FipArea { get; set; }

    [JsonPropertyName("FIP_TIPO_ATIVIDADE")]
    public FipTipoAtividadeReturnDto FipTipoAtividade { get; set; }
}
