/*
 * Carries one action-plan entry tied to a meta: what, how, when, where, who is responsible,
 * estimated value, status and notes; every field is nullable, so omitted ones arrive as null.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Requests.PlanoAcao;

public class PlanoAcaoRequest : RequestBase
{
    [JsonPropertyName("COD_PLANO_ACAO")]
    public int? CodPlanoAcao { get; set; }

    /// <summary>
    /// COD_META is a Guid here, while MetaRequest declares its own COD_META as an int.
    /// </summary>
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

    [JsonPropertyName("DSC_OBSERVACAO")]
    public string? DscObservacao { get; set; }
}
