/*
 * Input shape for a sale, with integer keys for safra, talhao and coffee type, a lot string,
 * decimal volume and unit value, and harvest and sale dates. Unlike the other DTOs here, COD_SAFRA
 * is not nullable and falls back to 0 when the payload omits it.
 */
namespace SolvoRa.Application.Dtos.ProdutivoCafeicultura;

public class ComercializacaoDto : BaseDto
{
    public int? COD_COMERCIALIZACAO { get; set; }
    public int COD_SAFRA { get; set; }
    public int COD_TALHAO { get; set; }
    public int COD_TIPO_CAFE { get; set; }
    public string LOTE_CAFE { get; set; }
    public decimal NU_VOLUME_CAFE { get; set; }
    public decimal VLR_UNITARIO { get; set; }
    public DateTime DAT_COLHEITA { get; set; }
    public DateTime DAT_VENDA { get; set; }
}
