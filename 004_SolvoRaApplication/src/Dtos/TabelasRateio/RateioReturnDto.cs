/*
 * Serializes a rateio header: a nullable int COD_RATEIO, the Guid codes of its visita and item,
 * each optionally joined by the embedded VisitaReturnDto or ItemReturnDto, and a reference date.
 */
using SolvoRa.Application.Dtos.Common;
using SolvoRa.Application.Dtos.Visita;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.TabelasRateio;

public class RateioReturnDto : BaseReturnDto
{
    [JsonPropertyName("COD_RATEIO")]
    public int? CodRateio { get; set; }

    [JsonPropertyName("COD_VISITA")]
    public Guid CodVisita { get; set; }

    [JsonPropertyName("VISITA")]
    public VisitaReturnDto Visita { get; set; }

    [JsonPropertyName("COD_ITEM")]
    public Guid CodItem { get; set; }

    [JsonPropertyName("ITEM")]
    public ItemReturnDto Item { get; set; }

    [JsonPropertyName("DAT_REFERENCIA")]
    public DateTime DatReferencia { get; set; }
}
