/*
 * Recommendation subgroup with its name and a required parent group code, COD_GRUPO.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Fip
{
    public class FipSubGrupoRecomendacaoDto : BaseDto
    {
        public int? COD_SUBGRUPO_RECOMENDACAO { get; set; }
        public string? NM_SUBGRUPO { get; set; }
        public int COD_GRUPO { get; set; }
    }
}
