/*
 * Input shape for a recommendation group: key and description.
 */
namespace SolvoRa.Application.Dtos.Grupo
{
    public class GrupoRecomendacaoDto : BaseDto
    { 
        public int COD_GRUPO_RECOMENDACAO { get; set; }
        public string DSC_GRUPO_RECOMENDACAO { get; set; }
    }
}
