/*
 * Returns a CMT record: its name, analysis date and the four string values AE, AD, PE and PD,
 * keyed by Guid to an animal and to an AnaliseLeite, whose DTOs may be embedded next to the keys.
 * CodAnimal is nullable, while CodAnaliseLeite is a required Guid. It derives from BaseReturnDto,
 * and every value is a plain stored property.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.ProdutivoBovinoLeite
{
    public class CMTReturnDto : BaseReturnDto
    {
        [JsonPropertyName("COD_CMT")]
        public int? CodCmt { get; set; }

        [JsonPropertyName("DSC_NOME")]
        public string? DscNome { get; set; }

        [JsonPropertyName("COD_ANIMAL")]
        public Guid? CodAnimal { get; set; }

        [JsonPropertyName("ANIMAL")]
        public AnimalReturnDto Animal { get; set; }

        [JsonPropertyName("DAT_ANALISE")]
        public DateTime? DatAnalise { get; set; }

        [JsonPropertyName("AE")]
        public string? Ae { get; set; }

        [JsonPropertyName("AD")]
        public string? Ad { get; set; }

        [JsonPropertyName("PE")]
        public string? Pe { get; set; }

        [JsonPropertyName("PD")]
        public string? Pd { get; set; }

        [JsonPropertyName("COD_ANALISE_LEITE")]
        public Guid CodAnaliseLeite { get; set; }

        [JsonPropertyName("ANALISE_LEITE")]
        public AnaliseLeiteReturnDto AnaliseLeite { get; set; }
    }
}
