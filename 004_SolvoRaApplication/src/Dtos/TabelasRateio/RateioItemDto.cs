/*
 * Flat record whose link codes are all nullable ints, so any link may be absent, while
 * NU_QUANTIDADE and VLR_UNITARIO are non-nullable decimals that default to 0.
 */
namespace SolvoRa.Application.Dtos.TabelasRateio;

public class RateioItemDto : BaseDto
{
    public int? COD_RATEIO_ITEM { get; set; }
    public int? COD_RATEIO { get; set; }
    public int? COD_TALHAO { get; set; }
    public int? COD_SAFRA { get; set; }
    public int? COD_FIP_AREA { get; set; }
    public int? COD_TALHAO_CULTURA { get; set; }
    public decimal NU_QUANTIDADE { get; set; }
    public decimal VLR_UNITARIO { get; set; }
    public string DSC_OBSERVACAO { get; set; }
    public DateTime DAT_REFERENCIA { get; set; }
}
