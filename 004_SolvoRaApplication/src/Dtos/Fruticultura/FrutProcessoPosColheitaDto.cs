/*
 * Input link between a post-harvest record and a process, with each code an optional int.
 */
namespace SolvoRa.Application.Dtos.Fruticultura;

public class FrutProcessoPosColheitaDto : BaseDto
{
    public int? COD_FRUT_PROCESSO_POS_COLHEITA { get; set; }
    public int? COD_FRUT_POS_COLHEITA { get; set; }
    public int? COD_FRUT_PROCESSO { get; set; }
}
