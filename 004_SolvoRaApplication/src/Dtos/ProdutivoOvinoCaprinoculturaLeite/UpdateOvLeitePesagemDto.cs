/*
 * Update request for an animal weighing, made up of a date, an animal Guid and a decimal weight.
 */
using SolvoRa.Application.Requests;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite;

public class UpdateOvLeitePesagemDto : RequestBase
{
    /// <summary>
    /// JsonPropertyName pins each key to its exact upper-case name, so a serializer naming policy
    /// such as camelCase cannot rename it.
    /// </summary>
    [JsonPropertyName("DAT_PESAGEM")]
    public DateTime DAT_PESAGEM { get; set; }

    [JsonPropertyName("COD_OV_LEITE_ANIMAL")]
    public Guid COD_OV_LEITE_ANIMAL { get; set; }

    [JsonPropertyName("VLR_PESO")]
    public decimal VLR_PESO { get; set; }
}
