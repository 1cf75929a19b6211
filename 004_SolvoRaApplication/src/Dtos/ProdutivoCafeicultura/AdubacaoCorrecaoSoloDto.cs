/*
 * Input shape for a soil fertilisation and correction record, with integer keys for talhao,
 * operation and product, two dates, a decimal quantity and an optional safra key.
 */
namespace SolvoRa.Application.Dtos.ProdutivoCafeicultura;

public class AdubacaoCorrecaoSoloDto : BaseDto
{
    public int? COD_ADUBACAO_CORRECAO_SOLO { get; set; }
    public int COD_TALHAO { get; set; }
    public int COD_OPERACAO { get; set; }
    public int COD_PRODUTO { get; set; }
    public DateTime REFERENCIA { get; set; }
    public DateTime DAT_EVENTO { get; set; }
    public decimal QUANTIDADE { get; set; }
    public int? COD_SAFRA { get; set; }
}
