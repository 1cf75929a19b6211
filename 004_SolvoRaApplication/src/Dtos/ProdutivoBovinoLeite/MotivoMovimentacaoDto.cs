/*
 * MotivoMovimentacao input holding description text plus an int COD_TIPO_MOVIMENTACAO link.
 */
namespace SolvoRa.Application.Dtos.ProdutivoBovinoLeite;

public class MotivoMovimentacaoDto : BaseDto
{
    public int? COD_MOTIVO_MOVIMENTACAO { get; set; }
    public string DSC_MOTIVO { get; set; } = null!;

    public int COD_TIPO_MOVIMENTACAO { get; set; }
}
