/*
 * Parto input holding DAT_PARTO and an optional int COD_MAE.
 */
namespace SolvoRa.Application.Dtos.ProdutivoBovinoLeite;

public class PartoDto : BaseDto
{
    public int? COD_PARTO { get; set; }
    public DateTime DAT_PARTO { get; set; }
    public int? COD_MAE { get; set; }
}
