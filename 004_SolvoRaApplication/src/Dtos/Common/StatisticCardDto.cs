/*
 * Shape for one dashboard value. Each of Date, Number and Sinc is nullable, so any can be absent.
 * It has no base type.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Common;

public class StatisticCardDto
{
    [JsonPropertyName("Date")]
    public DateTime? Date { get; set; }
    [JsonPropertyName("Number")]
    public decimal? Number { get; set; }
    [JsonPropertyName("Sinc")]
    public DateTime? Sinc { get; set; }
    /// <summary>
    /// Serialized as RowId, but excluded from schema mapping by NotMapped.
    /// </summary>
    [NotMapped]
    [JsonPropertyName("RowId")]
    public Guid RowId { get; set; }
}
