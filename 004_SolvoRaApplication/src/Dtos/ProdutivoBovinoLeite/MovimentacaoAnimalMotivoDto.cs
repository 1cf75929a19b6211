/*
 * Input row pairing one int COD_MOVIMENTACAO_ANIMAL with one int COD_MOTIVO_MOVIMENTACAO under a
 * nullable code of its own.
 */
namespace SolvoRa.Application.Dtos.ProdutivoBovinoLeite;

public class MovimentacaoAnimalMotivoDto : BaseDto
{
    public int? COD_MOVIMENTACAO_ANIMAL_MOTIVO { get; set; }
    public int COD_MOVIMENTACAO_ANIMAL { get; set; } = default!;
    public int COD_MOTIVO_MOVIMENTACAO { get; set; } = default!;
}
