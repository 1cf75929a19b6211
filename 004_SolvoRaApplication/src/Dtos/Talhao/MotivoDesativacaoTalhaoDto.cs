/*
 * Int-keyed record tying COD_TALHAO to COD_MOTIVO_DESATIVACAO, with an optional
 * COD_MOVIMENTACAO_TALHAO and a required DAT_DESATIVACAO.
 */
namespace SolvoRa.Application.Dtos.Talhao;

public class MotivoDesativacaoTalhaoDto : BaseDto
{
    public int? COD_MOTIVO_DESATIVACAO_TALHAO { get; set; }
    public int COD_TALHAO { get; set; }
    public int COD_MOTIVO_DESATIVACAO { get; set; }
    public int? COD_MOVIMENTACAO_TALHAO { get; set; }
    public DateTime DAT_DESATIVACAO { get; set; }
}
