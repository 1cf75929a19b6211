/*
 * Link row joining a pruning record to one pruning purpose by their keys.
 */
namespace SolvoRa.Application.Dtos.Fruticultura;

public class FrutFinalidadeFrutPodaDto : BaseDto
{
    public int? COD_FRUT_FINALIDADE_FRUT_PODA { get; set; }
    public int? COD_FRUT_PODA { get; set; }
    public int? COD_FRUT_FINALIDADE_PODA { get; set; }
}
