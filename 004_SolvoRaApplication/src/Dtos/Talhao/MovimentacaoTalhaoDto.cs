/*
 * Int-keyed record for one COD_TALHAO. Only COD_TALHAO and DAT_MOVIMENTACAO are non-nullable; the
 * other codes and the note may be null.
 */
namespace SolvoRa.Application.Dtos.Talhao;

public class MovimentacaoTalhaoDto : BaseDto
{
    public int? COD_MOVIMENTACAO_TALHAO { get; set; }
    public int COD_TALHAO { get; set; }
    public int? COD_TIPO_MOVIMENTACAO { get; set; }
    public int? COD_ESTAGIO_TALHAO { get; set; }
    public int? COD_SAFRA { get; set; }
    public string DSC_OBSERVACAO { get; set; }
    public DateTime DAT_MOVIMENTACAO { get; set; }
}
