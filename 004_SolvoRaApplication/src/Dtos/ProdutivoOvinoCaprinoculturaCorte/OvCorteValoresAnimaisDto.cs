/*
 * Input shape for per-category animal values on a property, with a required unit value and
 * optional lifespan, mean weight and mean value.
 */
namespace SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaCorte;

public class OvCorteValoresAnimaisDto : BaseDto
{
    public int? COD_VALORES_ANIMAIS { get; set; }
    public int? COD_CATEGORIA_ANIMAL { get; set; }
    public int? COD_PROPRIEDADE { get; set; }
    public decimal VLR_UNITARIO { get; set; }
    public int? NU_VIDA_UTIL { get; set; }
    public decimal? PESO_MEDIO_CATEGORIA { get; set; }
    public decimal? VLR_MEDIO_CATEGORIA { get; set; }
}
