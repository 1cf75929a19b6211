/*
 * Input shape for a pruning purpose: optional key and description.
 */
namespace SolvoRa.Application.Dtos.Fruticultura
{
    public class FrutFinalidadePodaDto : BaseDto
    {
        public int? COD_FRUT_FINALIDADE_PODA { get; set; }
        public string? DSC_FINALIDADE { get; set; }
    }
}
