/*
 * Input shape for a handling type, with an optional key, a name and a nullable COD_TIPO_PAI key.
 */
namespace SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaCorte;

public class OvCorteTipoManejoDto : BaseDto
{
    public int? COD_CORTE_TIPO_MANEJO { get; set; }
    public int? COD_TIPO_PAI { get; set; }
    public string NM_TP_MANEJO { get; set; }
}
