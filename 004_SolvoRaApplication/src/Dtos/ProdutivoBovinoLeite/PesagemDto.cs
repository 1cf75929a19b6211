/*
 * DatPesagem maps to DAT_PESAGEM under both Newtonsoft.Json and System.Text.Json; the other
 * properties keep their upper-case C# names.
 */
using Newtonsoft.Json;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.ProdutivoBovinoLeite;

public class PesagemDto : BaseDto
{
    public int? COD_PESAGEM { get; set; }
    [JsonProperty("DAT_PESAGEM")]
    [JsonPropertyName("DAT_PESAGEM")]
    public virtual DateTime? DatPesagem { get; set; }
    public int COD_ANIMAL { get; set; }
    public decimal VLR_PESO { get; set; }
}
