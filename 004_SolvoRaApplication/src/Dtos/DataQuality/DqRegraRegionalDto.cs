/*
 * Link row pairing a data-quality rule with a regional.
 */
namespace SolvoRa.Application.Dtos.DataQuality
{
    public class DqRegraRegionalDto : BaseDto
    {
        public int? COD_REGRA_REGIONAL { get; set; }
        public int COD_REGRA { get; set; }
        public int COD_REGIONAL { get; set; }
    }
}
