/*
 * Same shape as VisitaIndicadoresProducaoRendaDto, except that every key is an int rather than a
 * Guid and the row key is not nullable.
 */
namespace SolvoRa.Application.Dtos.Visita;

public class VisitaIndicadoresProducaoRendaSincronizacaoDto : BaseDto
{
    public int COD_VISITA_INDICADOR_PRODUCAO_RENDA { get; set; }
    public int COD_ITEM { get; set; }
    public int COD_VISITA { get; set; }
    public decimal NUM_CONSUMIDO { get; set; }
}
