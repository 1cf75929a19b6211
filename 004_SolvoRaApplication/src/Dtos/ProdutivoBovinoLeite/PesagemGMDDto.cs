/*
 * Pairs an animal Guid with a DatPesagem date and a VlrPeso value under upper-case JSON names.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.ProdutivoBovinoLeite;

public class PesagemGMDDto : BaseDto
{
    [JsonPropertyName("COD_ANIMAL")]
    public Guid CodAnimal { get; set; }
    [JsonPropertyName("DAT_PESAGEM")]
    public DateTime DatPesagem { get; set; }
    [JsonPropertyName("VLR_PESO")]
    public decimal VlrPeso { get; set; }
}
