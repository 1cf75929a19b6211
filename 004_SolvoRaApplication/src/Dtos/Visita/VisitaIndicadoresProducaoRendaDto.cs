/*
 * Carries one consumed amount for an item in a visit, both keyed by Guid.
 */
namespace SolvoRa.Application.Dtos.Visita;

public class VisitaIndicadoresProducaoRendaDto : BaseDto
{
    public int? COD_VISITA_INDICADOR_PRODUCAO_RENDA { get; set; }
    public Guid COD_ITEM { get; set; }
    public Guid COD_VISITA { get; set; }
    public decimal NUM_CONSUMIDO { get; set; }
}
