/*
 * Input shape for a control method: optional key and description.
 */
namespace SolvoRa.Application.Dtos.Fruticultura
{
    public class FrutMetodoDto : BaseDto
    {
        public int? COD_FRUT_METODO { get; set; }
        public string DSC_METODO { get; set; }
    }
}
