/*
 * Returns one item with a per-period list of sold and consumed amounts, and the list starts empty
 * rather than null. COD_ITEM and NM_ITEM are required, so every object initializer must set both.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Visita;

public class RelIndicadorProducaoRendaReturnDto
{
    [JsonPropertyName("COD_ITEM")]
    public required Guid COD_ITEM { get; set; }

    [JsonPropertyName("NM_ITEM")]
    public required string NM_ITEM { get; set; }

    [JsonPropertyName("UNIDADE")]
    public string UNIDADE { get; set; }

    [JsonPropertyName("PERIODO")]
    public List<PERIODOS> PERIODO { get; set; } = new();

    /// <summary>
    /// Has no JsonPropertyName, so its key follows the serializer's naming policy rather than a
    /// fixed name.
    /// </summary>
    public bool isExpanded { get; set; }

    public class PERIODOS
    {
        [JsonPropertyName("DAT_REFERENCIA")]
        public required string DAT_REFERENCIA { get; set; }
        [JsonPropertyName("COMERCIALIZADO")]
        public decimal? COMERCIALIZADO { get; set; }
        [JsonPropertyName("CONSUMIDO")]
        public decimal? CONSUMIDO { get; set; }
    }
}
