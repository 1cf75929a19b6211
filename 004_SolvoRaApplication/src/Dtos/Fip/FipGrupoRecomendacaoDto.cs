/*
 * Recommendation group with an optional code and name and no JSON attributes.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Fip
{
    public class FipGrupoRecomendacaoDto : BaseDto
    {
        public int? COD_GRUPO_RECOMENDACAO { get; set; }
        public string? NM_GRUPO { get; set; }
    }
}
