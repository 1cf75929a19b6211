/*
 * Carries a movement type as an optional key and a name.
 */
using System.ComponentModel.DataAnnotations;

namespace SolvoRa.Application.Dtos.ProdutivoBovinoCorte;

public class CorteTipoMovimentacaoDto : BaseDto
{
    public int? COD_CORTE_TIPO_MOVIMENTACAO { get; set; }

    public string NM_TIPO_MOVIMENTACAO { get; set; }
}
