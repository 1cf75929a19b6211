/*
 * Recommendation with area, status and subgroup codes as nullable ints and a required
 * recommendation date.
 */
namespace SolvoRa.Application.Dtos.Fip
{
    public class FipRecomendacaoDto : BaseDto
    {
        public int? COD_RECOMENDACAO { get; set; }
        public int? COD_AREA { get; set; }
        public int? COD_STATUS { get; set; }
        public string? DSC_RECOMENDACAO { get; set; }
        public int? COD_SUBGRUPO_RECOMENDACAO { get; set; }
        public DateTime DAT_RECOMENDACAO { get; set; }


    }
}
