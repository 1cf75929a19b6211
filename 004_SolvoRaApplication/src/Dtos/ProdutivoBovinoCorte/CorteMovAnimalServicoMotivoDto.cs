/*
 * Links one service-animal movement to one movement reason, so a movement with several reasons
 * takes several instances.
 */
using System.ComponentModel.DataAnnotations;

namespace SolvoRa.Application.Dtos.ProdutivoBovinoCorte;

public class CorteMovAnimalServicoMotivoDto : BaseDto
{
    public int? COD_CORTE_MOV_ANIMAL_SERVICO_MOTIVO { get; set; }
    public int COD_CORTE_MOV_ANIMAL_SERVICO { get; set; }
    public int COD_CORTE_MOTIVO_MOVIMENTACAO { get; set; }
}
