/*
 * Input shape for a rainfall reading: a date, a decimal volume, and optional keys for the reading
 * and its property.
 */
namespace SolvoRa.Application.Dtos.ProdutivoCafeicultura;

public class ControlePluviometricoDto : BaseDto
{
    public int? COD_CONTROLE_PLUVIOMETRICO { get; set; }
    public DateTime DAT_CONTROLE { get; set; }
    public decimal VOLUME { get; set; }
    public int? COD_PROPRIEDADE { get; set; }
}
