/*
 * Input shape of an Especie: an optional int code and its description.
 */
namespace SolvoRa.Application.Dtos.ProdutivoBovinoLeite
{
    public class EspecieDto : BaseDto
    {
        public int? COD_ESPECIE { get; set; }
        public string DSC_ESPECIE { get; set; }
    }
}
