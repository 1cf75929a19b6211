/*
 * Returned area-strategy link: its own code is a nullable int while both references are Guids, and
 * FipArea and FipEstrategia can carry the linked records or stay null.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Fip;

public class FipAreaEstrategiaReturnDto : BaseReturnDto
{
    [JsonPropertyName("COD_AREA_ESTRATEGIA")]
    public int? CodFipAreaEstrategia { get; set; }

    [JsonPropertyName("COD_AREA")]
    public Guid CodFipArea { get; set; }

    [JsonPropertyName("FIP_AREA")]
    public FipAreaReturnDto? FipArea { get; set; }

    [JsonPropertyName("COD_ESTRATEGIA")]
    public Guid CodFipEstrategia { get; set; }

    [JsonPropertyName("FIP_ESTRATEGIA")]
    public FipEstrategiaReturnDto? FipEstrategia { get; set; }

    [JsonPropertyName("FLG_RECOMENDACAO")]
    public bool? FlgRecomendacao { get; set; }
}
