/*
 * Records the ORDENHA_1 to ORDENHA_3 values for COD_ANIMAL on one DAT_ORDENHA. ORDENHA_1 is a
 * non-nullable decimal, while the other two may be null.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Animal;

public class UpdateControleLeiteiroDto : BaseDto
{
    [JsonPropertyName("DAT_ORDENHA")]
    public DateTime DatOrdenha { get; set; }
    [JsonPropertyName("ORDENHA_1")]
    public decimal Ordenha1 { get; set; }
    [JsonPropertyName("ORDENHA_2")]
    public decimal? Ordenha2 { get; set; }
    [JsonPropertyName("ORDENHA_3")]
    public decimal? Ordenha3 { get; set; }
    [JsonPropertyName("COD_ANIMAL")]
    public Guid CodAnimal { get; set; }
}
