/*
 * Shapes a milk analysis record for output. System.Text.Json attributes map each PascalCase
 * property to an upper-case snake key, so the JSON uses the same names as the input DTO. Unlike
 * that input, the animal, tank and property keys are Guids. The related animal, tank and property
 * objects can be nested next to their codes. CodPropriedade and the two dates are non-nullable, so
 * they are written even when unset.
 */
using System.Text.Json.Serialization;
using SolvoRa.Application.Dtos.Propriedade;

namespace SolvoRa.Application.Dtos.ProdutivoBovinoLeite;

public class AnaliseLeiteReturnDto : BaseReturnDto
{
    [JsonPropertyName("COD_ANALISE_LEITE")]
    public int? CodAnaliseLeite { get; set; }
    [JsonPropertyName("DAT_INCLUSAO")]
    public DateTime DatInclusao { get; set; }
    [JsonPropertyName("DAT_AMOSTRA")]
    public DateTime DatAmostra { get; set; }
    [JsonPropertyName("COD_ANIMAL")]
    public Guid? CodAnimal { get; set; }
    [JsonPropertyName("ANIMAL")]
    public AnimalReturnDto? Animal { get; set; }
    [JsonPropertyName("COD_TANQUE")]
    public Guid? CodTanque { get; set; }
    [JsonPropertyName("TANQUE")]
    public TanqueReturnDto? Tanque { get; set; }
    [JsonPropertyName("VLR_CCS")]
    public decimal? VlrCcs { get; set; }
    [JsonPropertyName("VLR_CBT")]
    public decimal? VlrCbt { get; set; }
    [JsonPropertyName("VLR_GORDURA")]
    public decimal? VlrGordura { get; set; }
    [JsonPropertyName("VLR_PROTEINA")]
    public decimal? VlrProteina { get; set; }
    [JsonPropertyName("COD_PROPRIEDADE")]
    public Guid CodPropriedade { get; set; }
    [JsonPropertyName("PROPRIEDADE")]
    public PropriedadeReturnDto? Propriedade { get; set; }
}
