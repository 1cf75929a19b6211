/*
 * Holds one labelled report line with a Guid Cod and Parent, an int Level and FlgNegativo, a
 * Total, and amounts in Valores. Valores starts as an empty dictionary rather than null, so
 * entries can be added straight away; its int keys serialize as JSON property names.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Relatorios;

public class ItemFluxoDto
{
    [JsonPropertyName("Cod")]
    public Guid Cod { get; set; } = default!;

    [JsonPropertyName("Parent")]
    public Guid Parent { get; set; } = default!;

    [JsonPropertyName("Label")]
    public string Label { get; set; } = null!;

    [JsonPropertyName("FlgNegativo")]
    public int FlgNegativo { get; set; } = default!;

    [JsonPropertyName("Total")]
    public decimal Total { get; set; } = default!;

    [JsonPropertyName("Level")]
    public int Level { get; set; } = default!;

    [JsonPropertyName("Valores")]
    public Dictionary<int, decimal> Valores { get; set; } = new Dictionary<int, decimal>();
}
