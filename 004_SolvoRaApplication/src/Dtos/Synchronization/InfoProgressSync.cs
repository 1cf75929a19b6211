/*
 * Each JSON name is pinned to the C# property name, so a naming policy in the serializer options
 * cannot rename it. DataInicio, DataFinal and Tempo are plain strings, so no date parsing happens,
 * and both counts default to 0.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Synchronization;
public class InfoProgressSync
{
    [JsonPropertyName("TipoSinc")]
    public string TipoSinc { get; set; }
    [JsonPropertyName("ItemSinc")]
    public string ItemSinc { get; set; }
    [JsonPropertyName("DataInicio")]
    public string DataInicio { get; set; }
    [JsonPropertyName("DataFinal")]
    public string DataFinal { get; set; }
    [JsonPropertyName("Tempo")]
    public string Tempo { get; set; }
    [JsonPropertyName("QtdItensSinc")]
    public int QtdItensSinc { get; set; }
    [JsonPropertyName("QtdTotalItens")]
    public int QtdTotalItens { get; set; }
    [JsonPropertyName("IsFinish")]
    public bool IsFinish { get; set; }
}
