/*
 * A data quality rule result shaped for JSON. Each property has a fixed JsonPropertyName, so
 * renaming a C# property does not change the payload keys. It carries the rule's name, description
 * and code, online and offline implementation flags, a property count, the inconsistency list and
 * error messages.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Domain.Entities.DataQuality;

public class ResultViewDataQuality
{
    [JsonPropertyName("NM_REGRA")]
    public string NM_REGRA { get; set; }
    [JsonPropertyName("DSC_REGRA")]
    public string DSC_REGRA { get; set; }
    [JsonPropertyName("COD_REGRA")]
    public int? COD_REGRA { get; set; }
    [JsonPropertyName("RowId")]
    public Guid RowId { get; set; }
    [JsonPropertyName("FLG_IMPLEMENTADO_OFFLINE")]
    public bool? FLG_IMPLEMENTADO_OFFLINE { get; set; }
    [JsonPropertyName("FLG_IMPLEMENTADO_ONLINE")]
    public bool? FLG_IMPLEMENTADO_ONLINE { get; set; }
    [JsonPropertyName("NUM_PROPRIEDADES")]
    public int? NUM_PROPRIEDADES { get; set; }
    [JsonPropertyName("INCONSISTENCIAS")]
    public ICollection<ResultDataQuality> INCONSISTENCIAS { get; set; }
    [JsonPropertyName("ERRORS")]
    public List<string> ERRORS { get; set; }
}
