/*
 * Returns a MovimentacaoAnimal: its date, an optional VlrEnvolvido, and the animal and type, each
 * as a Guid key with an optional nested DTO.
 */
using SolvoRa.Application.Dtos.Propriedade;
using SolvoRa.Domain.Entities.ProdutivoBovinoLeite;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.ProdutivoBovinoLeite;

public class MovimentacaoAnimalReturnDto : BaseReturnDto
{
    [JsonPropertyName("COD_MOVIMENTACAO_ANIMAL")]
    public int? CodMovimentacaoAnimal { get; set; }
    [JsonPropertyName("COD_ANIMAL")]
    public Guid CodAnimal { get; set; }

    [JsonPropertyName("ANIMAL")]
    public AnimalReturnDto? Animal { get; set; }
    [JsonPropertyName("DAT_MOVIMENTACAO")]
    public DateTime DatMovimentacao { get; set; }
    [JsonPropertyName("COD_TIPO_MOVIMENTACAO")]
    public Guid CodTipoMovimentacao { get; set; }

    [JsonPropertyName("TIPO_MOVIMENTACAO")]
    public TipoMovimentacaoReturnDto? TipoMovimentacao { get; set; }

    /// <summary>
    /// Nullable, so a movement with no amount stays distinct from one with an amount of 0.
    /// </summary>
    [JsonPropertyName("VLR_ENVOLVIDO")]
    public decimal? VlrEnvolvido { get; set; }
}
