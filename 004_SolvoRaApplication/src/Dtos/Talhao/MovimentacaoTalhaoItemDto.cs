/*
 * Int-keyed row tying one COD_TALHAO to a COD_MOVIMENTACAO_TALHAO.
 */
namespace SolvoRa.Application.Dtos.Talhao;

public class MovimentacaoTalhaoItemDto : BaseDto
{
    public int? COD_MOVIMENTACAO_TALHAO_ITEM { get; set; }
    public int COD_MOVIMENTACAO_TALHAO { get; set; }
    public int COD_TALHAO { get; set; }
}
