/*
 * Input shape for a harvest record, with integer keys for talhao and harvest type, a reference
 * date, decimal area, volume and litres, integer service and day counts, and an optional safra
 * key.
 */
namespace SolvoRa.Application.Dtos.ProdutivoCafeicultura;

public class ColheitaDto : BaseDto
{
    public int? COD_COLHEITA { get; set; }
    public int COD_TALHAO { get; set; }
    public int COD_TIPO_COLHEITA { get; set; }
    public DateTime REFERENCIA { get; set; }
    public decimal AREA_COLHIDA { get; set; }
    public int NU_SERVICO { get; set; }
    public decimal VOL_COLHIDO { get; set; }
    public int NU_DIAS { get; set; }
    public decimal LITROS_COLHIDO { get; set; }
    public int? COD_SAFRA { get; set; }
}
