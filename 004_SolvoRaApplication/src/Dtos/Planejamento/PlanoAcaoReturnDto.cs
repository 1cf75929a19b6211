/*
 * Returns an action plan item with its status. The nested status object is kept out of JSON, and
 * only its description surfaces, as NM_STATUS.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Planejamento;

public class PlanoAcaoReturnDto : BaseDto
{
    [JsonPropertyName("COD_PLANO_ACAO")]
    public int? CodPlanoAcao { get; set; }

    [JsonPropertyName("COD_META")]
    public Guid? CodMeta { get; set; }

    [JsonPropertyName("DSC_OQUE")]
    public string? DscOque { get; set; }

    [JsonPropertyName("DSC_COMO")]
    public string? DscComo { get; set; }

    [JsonPropertyName("DAT_QUANDO")]
    public DateTime? DatQuando { get; set; }

    [JsonPropertyName("DSC_LOCAL")]
    public string? DscLocal { get; set; }

    [JsonPropertyName("NM_RESPONSAVEL")]
    public string? NmResponsavel { get; set; }

    [JsonPropertyName("VLR_ESTIMADO")]
    public decimal? VlrEstimado { get; set; }

    [JsonPropertyName("COD_STATUS")]
    public Guid? CodStatus { get; set; }

    /// <summary>
    /// JsonIgnore overrides the name attribute, so STATUS is never written or read. It only feeds
    /// NmStatus.
    /// </summary>
    [JsonIgnore]
    [JsonPropertyName("STATUS")]
    public PlanoAcaoStatusReturnDto? Status { get; set; }

    [JsonPropertyName("DSC_OBSERVACAO")] 
    public string DscObservacao { get; set; }
    
    [JsonPropertyName("DSC_INDICADOR_META")]
    public string DscIndicadorMeta { get; set; }
    
    /// <summary>
    /// The property has only a getter, so it is written to JSON and ignored on input. It is null
    /// whenever Status was not loaded.
    /// </summary>
    [JsonPropertyName("NM_STATUS")]
    public string? NmStatus => Status?.DscStatus;
}
