/*
 * Flat record with a nullable int COD_RATEIO, non-nullable int COD_VISITA and COD_ITEM, a
 * reference date, and the members of BaseDto.
 */
namespace SolvoRa.Application.Dtos.TabelasRateio;

public class RateioDto : BaseDto
{
    public int? COD_RATEIO { get; set; }
    public int COD_VISITA { get; set; }
    public int COD_ITEM { get; set; }
    public DateTime DAT_REFERENCIA { get; set; }
}
