/*
 * Input shape for a covering type catalogue entry: an optional key and a name.
 */
namespace SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaCorte;

public class OvCorteTipoCoberturaDto : BaseDto
{
    public int? COD_TIPO_COBERTURA { get; set; }
    public string NM_TIPO_COBERTURA { get; set; }
}
