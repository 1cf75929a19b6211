/*
 * Activity type with an optional classification code and name.
 */
namespace SolvoRa.Application.Dtos.Fip
{
    public class FipTipoAtividadeDto : BaseDto
    {
        public int? COD_TIPO_ATIVIDADE { get; set; }
        public int? COD_CLASSIFICACAO { get; set; }
        public string? NM_TIPO_ATIVIDADE { get; set; }
    }
}
