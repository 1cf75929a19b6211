/*
 * Adds an optional start date, end date and COD_LOTE to the base filter; each stays null when the
 * JSON omits it.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Relatorios;

public class FilterPeriodoBaseDto: FilterBaseDto
{
    [JsonPropertyName("DAT_INICIAL")]
    public DateTime? DAT_INICIAL { get; set; }

    [JsonPropertyName("DAT_FINAL")]
    public DateTime? DAT_FINAL { get; set; }

    [JsonPropertyName("COD_LOTE")]
    public Guid? COD_LOTE { get; set; }
}
