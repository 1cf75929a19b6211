/*
 * Historical counterpart of OvCorteValoresAnimaisDto, carrying the same value fields plus its own
 * key COD_HIS_VALORES_ANIMAIS and a COD_VALORES_ANIMAIS link to the current entry; only
 * VLR_UNITARIO is non-nullable.
 */
namespace SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaCorte;

public class OvCorteHisValoresAnimaisDto : BaseDto
{
    public decimal? PESO_MEDIO_CATEGORIA { get; set; }
    public decimal? VLR_MEDIO_CATEGORIA { get; set; }
    public int? COD_CATEGORIA_ANIMAL { get; set; }
    public int? COD_HIS_VALORES_ANIMAIS { get; set; }
    public decimal VLR_UNITARIO { get; set; }
    public int? COD_PROPRIEDADE { get; set; }
    public int? COD_VALORES_ANIMAIS { get; set; }
    public int? NU_VIDA_UTIL { get; set; }
}
