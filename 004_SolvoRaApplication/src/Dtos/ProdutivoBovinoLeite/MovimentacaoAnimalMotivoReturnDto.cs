/*
 * Returns one pairing of a MovimentacaoAnimal with a MotivoMovimentacao. Each side is sent as a
 * Guid key and, optionally, as its nested return DTO, which is null unless assigned.
 */
using SolvoRa.Application.Dtos.Propriedade;
using SolvoRa.Domain.Entities.ProdutivoBovinoLeite;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.ProdutivoBovinoLeite;

public class MovimentacaoAnimalMotivoReturnDto : BaseReturnDto
{
    [JsonPropertyName("COD_MOVIMENTACAO_ANIMAL_MOTIVO")]
    public int? CodMovimentacaoAnimalMotivo { get; set; }
    [JsonPropertyName("COD_MOVIMENTACAO_ANIMAL")]
    public Guid CodMovimentacaoAnimal { get; set; }

    [JsonPropertyName("MOVIMENTACAO_ANIMAL")]
    public MovimentacaoAnimalReturnDto? MovimentacaoAnimal { get; set; }
    [JsonPropertyName("COD_MOTIVO_MOVIMENTACAO")]
    public Guid CodMotivoMovimentacao { get; set; }

    [JsonPropertyName("MOTIVO_MOVIMENTACAO")]
    public MotivoMovimentacaoReturnDto? MotivoMovimentacao { get; set; }
}
