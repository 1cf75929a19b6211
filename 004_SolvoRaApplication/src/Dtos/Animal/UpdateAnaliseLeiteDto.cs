/*
 * Carries the values of one COD_ANALISE_LEITE sample. Every measurement is nullable, so a sample
 * can report only some of them.
 */
using System.Text.Json.Serialization;
using SolvoRa.Application.Requests;

namespace SolvoRa.Application.Dtos.Animal;

public class UpdateAnaliseLeiteDto : RequestBase
{
    [JsonPropertyName("COD_ANALISE_LEITE")]
    public int? COD_ANALISE_LEITE { get; set; }
    /// <summary>
    /// The sample date is the only non-nullable field, so an absent key leaves DateTime's default
    /// value.
    /// </summary>
    [JsonPropertyName("DAT_AMOSTRA")]
    public DateTime DAT_AMOSTRA { get; set; }
    [JsonPropertyName("VLR_CCS")]
    public decimal? VLR_CCS { get; set; }
    [JsonPropertyName("VLR_CBT")]

    public decimal? VLR_CBT { get; set; }
    [JsonPropertyName("VLR_GORDURA")]
    public decimal? VLR_GORDURA { get; set; }
    [JsonPropertyName("VLR_PROTEINA")]
    public decimal? VLR_PROTEINA { get; set; }
    [JsonPropertyName("COD_PROPRIEDADE")]
    public Guid? COD_PROPRIEDADE { get; set; }
}
