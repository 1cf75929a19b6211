/*
 * MovimentacaoAnimal input with int keys for animal and type, a date, and an optional
 * VLR_ENVOLVIDO amount.
 */
namespace SolvoRa.Application.Dtos.ProdutivoBovinoLeite;

public class MovimentacaoAnimalDto : BaseDto
{
    public int? COD_MOVIMENTACAO_ANIMAL { get; set; }
    public int COD_ANIMAL { get; set; } = default!;
    public DateTime DAT_MOVIMENTACAO { get; set; } = default!;
    public int COD_TIPO_MOVIMENTACAO { get; set; } = default!;
    public decimal? VLR_ENVOLVIDO { get; set; }
}
