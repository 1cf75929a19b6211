/*
 * LoteProducao input with upper-case property names and int codes rather than Guids.
 */
namespace SolvoRa.Application.Dtos.ProdutivoBovinoLeite;

public class LoteProducaoDto : BaseDto
{
    public int? COD_LOTE_PRODUCAO { get; set; }
    public string NM_LOTE_PRODUCAO { get; set; }
    public DateTime? DAT_RECOMENDACAO { get; set; }
    public int? COD_PROPRIEDADE { get; set; }
}
