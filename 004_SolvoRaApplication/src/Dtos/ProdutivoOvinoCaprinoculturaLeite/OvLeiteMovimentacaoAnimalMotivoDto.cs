/*
 * Link row joining a movimentação animal to a motivo de movimentação by int keys.
 */
namespace SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite;

public class OvLeiteMovimentacaoAnimalMotivoDto : BaseDto
{
    public int? COD_OV_LEITE_MOVIMENTACAO_ANIMAL_MOTIVO { get; set; } 
    
    public int COD_MOVIMENTACAO_ANIMAL { get; set; }
    
    public int COD_MOTIVO_MOVIMENTACAO { get; set; }
}
