/*
 * Milk analysis sample for a property and, optionally, an animal, with its sample date and four
 * nullable measurements.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite;

public class OvLeiteAnaliseLeiteDto : BaseDto
{
    [JsonPropertyName("COD_OV_LEITE_ANALISE_LEITE")]
    public int? COD_OV_LEITE_ANALISE_LEITE { get; set; }

    /// <summary>
    /// Each key comes as a pair. The int property is published under a name ending in _INT, while
    /// the Guid property takes the plain JSON name, so a payload's COD_PROPRIEDADE binds to
    /// COD_PROPRIEDADE_GUID. Neither property is ignored, so both are written.
    /// </summary>
    [JsonPropertyName("COD_PROPRIEDADE_INT")]
    public int? COD_PROPRIEDADE { get; set; }

    [JsonPropertyName("COD_PROPRIEDADE")]
    public Guid? COD_PROPRIEDADE_GUID { get; set; }

    [JsonPropertyName("DAT_AMOSTRA")]
    public DateTime DAT_AMOSTRA { get; set; }

    [JsonPropertyName("COD_OV_LEITE_ANIMAL_INT")]
    public int? COD_OV_LEITE_ANIMAL { get; set; }

    [JsonPropertyName("COD_OV_LEITE_ANIMAL")]
    public Guid? COD_OV_LEITE_ANIMAL_GUID { get; set; }

    [JsonPropertyName("VLR_CCS")]
    public decimal? VLR_CCS { get; set; }

    [JsonPropertyName("VLR_CBT")]
    public decimal? VLR_CBT { get; set; }

    [JsonPropertyName("VLR_GORDURA")]
    public decimal? VLR_GORDURA { get; set; }

    [JsonPropertyName("VLR_PROTEINA")]
    public decimal? VLR_PROTEINA { get; set; }
}
