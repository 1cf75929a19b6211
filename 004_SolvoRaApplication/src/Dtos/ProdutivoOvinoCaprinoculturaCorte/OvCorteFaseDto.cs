/*
 * Input shape for a phase catalogue entry: an optional key and a name.
 */
namespace SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaCorte;

public class OvCorteFaseDto : BaseDto
{
    public int? COD_CORTE_FASE { get; set; }
    public string NM_FASE { get; set; }
}
