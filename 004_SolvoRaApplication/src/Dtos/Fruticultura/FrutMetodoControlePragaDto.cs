/*
 * Link row joining a pest control action to one control method by their keys.
 */
namespace SolvoRa.Application.Dtos.Fruticultura;

public class FrutMetodoControlePragaDto : BaseDto
{
    public int? COD_FRUT_METODO_CONTROLE_PRAGA { get; set; }
    public int? COD_FRUT_CONTROLE_PRAGA { get; set; }
    public int? COD_FRUT_METODO { get; set; }
}
