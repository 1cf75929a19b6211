/*
 * Links one project to one activity by their Guid codes.
 */
namespace SolvoRa.Application.Dtos.Projeto
{
    public class ProjetoAtividadeDto : BaseDto
    {
        public Guid COD_PROJETO { get; set; }
        public Guid COD_ATIVIDADE { get; set; }
    }
}
