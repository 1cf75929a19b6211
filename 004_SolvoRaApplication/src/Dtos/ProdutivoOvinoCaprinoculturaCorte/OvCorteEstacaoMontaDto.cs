/*
 * Input shape for a mating season tied to a required property key, with a name and optional start
 * and end dates.
 */
namespace SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaCorte;

public class OvCorteEstacaoMontaDto : BaseDto
{
    public int? COD_CORTE_ESTACAO_MONTA { get; set; }
    public int COD_PROPRIEDADE { get; set; }
    public DateTime? DAT_INICIO { get; set; }
    public DateTime? DAT_TERMINO { get; set; }
    public string NM_ESTACAO_MONTA { get; set; }
}
