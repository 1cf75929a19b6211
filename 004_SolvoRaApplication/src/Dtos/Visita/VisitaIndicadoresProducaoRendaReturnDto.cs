/*
 * Returns an item's name, unit and amounts under NUM_PRODUZIDO, NUM_CONSUMIDO and
 * NUM_COMERCIALIZADO for one visit.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Visita;

public class VisitaIndicadoresProducaoRendaReturnDto : BaseReturnDto
{
    [JsonPropertyName("COD_ITEM")]
    public Guid CodItem { get; set; }

    [JsonPropertyName("NM_ITEM")]
    public string? NmItem { get; set; }

    [JsonPropertyName("UNIDADE")]
    public string? Unidade { get; set; }

    [JsonPropertyName("COD_VISITA")]
    public Guid CodVisita { get; set; }

    /// <summary>
    /// NumValor is written as NUM_COMERCIALIZADO, so its property and wire names differ. isUpdated
    /// below uses camel case.
    /// </summary>
    [JsonPropertyName("NUM_COMERCIALIZADO")]
    public decimal NumValor { get; set; }

    [JsonPropertyName("NUM_CONSUMIDO")]
    public decimal NumConsumido { get; set; }

    [JsonPropertyName("NUM_PRODUZIDO")]
    public decimal NumProduzido { get; set; }

    [JsonPropertyName("isUpdated")]
    public bool IsUpdated { get; set; }
}
