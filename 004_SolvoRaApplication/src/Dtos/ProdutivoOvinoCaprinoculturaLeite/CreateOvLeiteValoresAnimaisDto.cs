using System.Text.Json.Serialization;
namespace SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite;

/// <summary>
/// Create payload for the per-category animal value used in herd valuation.
/// </summary>
public class CreateOvLeiteValoresAnimaisDto : Requests.RequestBase
{
    [JsonPropertyName("COD_OV_LEITE_CATEGORIA_ANIMAL")]
    public Guid COD_OV_LEITE_CATEGORIA_ANIMAL { get; set; }

    [JsonPropertyName("VLR_UNITARIO")]
    public decimal VLR_UNITARIO { get; set; }

    [JsonPropertyName("NU_VIDA_UTIL")]
    public int? NU_VIDA_UTIL { get; set; }
}
