/*
 * Recommendation status with an optional code and description.
 */
namespace SolvoRa.Application.Dtos.Fip
{
    public class FipStatusRecomendacaoDto : BaseDto
    {
        public int? COD_STATUS { get; set; }
        public string? DSC_STATUS { get; set; }
    }
}
