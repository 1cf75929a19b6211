/*
 * Link row joining a post-harvest record to one insumo by their keys.
 */
namespace SolvoRa.Application.Dtos.Fruticultura;

public class FrutInsumoPosColheitaDto : BaseDto
{
    public int? COD_FRUT_INSUMO_POS_COLHEITA { get; set; }
    public int? COD_FRUT_POS_COLHEITA { get; set; }
    public int? COD_FRUT_INSUMO { get; set; }
}
