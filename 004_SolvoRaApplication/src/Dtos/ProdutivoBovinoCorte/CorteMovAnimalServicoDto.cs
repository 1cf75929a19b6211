/*
 * Carries a dated movement of one service animal, classified by a single movement type key.
 */
using System.ComponentModel.DataAnnotations;

namespace SolvoRa.Application.Dtos.ProdutivoBovinoCorte;

public class CorteMovAnimalServicoDto : BaseDto
{
    public int? COD_CORTE_MOV_ANIMAL_SERVICO { get; set; }
    public int COD_CORTE_ANIMAL_SERVICO { get; set; }
    public int COD_CORTE_TIPO_MOVIMENTACAO { get; set; }
    public DateTime DAT_MOVIMENTACAO { get; set; }
}
