/*
 * Holds int keys for the propriedade, the OvLeiteValoresAnimais entry and the animal category. It
 * also holds a required VLR_UNITARIO and an optional NU_VIDA_UTIL, with no JSON name attributes.
 */
namespace SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite;

public class OvLeiteHisValoresAnimaisDto : BaseDto
{
    public int? COD_OV_LEITE_HIS_VALORES_ANIMAIS { get; set; }
    public int? COD_PROPRIEDADE { get; set; }
    public int? COD_OV_LEITE_VALORES_ANIMAIS { get; set; }
    public int? COD_OV_LEITE_CATEGORIA_ANIMAL { get; set; }
    public decimal VLR_UNITARIO { get; set; }
    public int? NU_VIDA_UTIL { get; set; }
}
