/*
 * Input post-harvest record: its own code is optional, while the harvest-production and plot codes
 * are required ints, alongside optional times, labour quantities, free-text inputs and processes,
 * and a post-harvest quantity.
 */
namespace SolvoRa.Application.Dtos.Fruticultura;

public class FrutPosColheitaDto : BaseDto
{
    public int? COD_FRUT_POS_COLHEITA { get; set; }
    public int COD_FRUT_COLHEITA_PRODUCAO { get; set; }
    public int COD_TALHAO { get; set; }
    public DateTime? DAT_INICIO { get; set; }
    public DateTime? DAT_TERMINO { get; set; }
    public string? TIPO_HORA { get; set; }
    public decimal? NU_QTD_MDOF { get; set; }
    public decimal? NU_QTD_MDOC { get; set; }
    public string? DSC_INSUMOS { get; set; }
    public string? DSC_PROCESSOS { get; set; }
    public decimal? NU_QTD_POS_COLHEITA { get; set; }
}
