/*
 * Link row joining an activity to a recommendation group by Guid keys.
 */
namespace SolvoRa.Application.Dtos.Grupo
{
    public class GrupoRecomendacaoAtividadeDto : BaseDto
    {
        public int? COD_GRUPO_RECOMEND_ATIV { get; set; }
        public Guid? COD_ATIVIDADE { get; set; }
        public Guid? COD_GRUPO_RECOMENDACAO { get; set; }
    }
}
