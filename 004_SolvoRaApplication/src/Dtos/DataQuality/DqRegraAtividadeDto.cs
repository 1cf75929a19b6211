/*
 * Link row pairing a data-quality rule with an activity.
 */
namespace SolvoRa.Application.Dtos.DataQuality
{
    public class DqRegraAtividadeDto : BaseDto
    {
        public int? COD_REGRA_ATIVIDADE { get; set; }
        public int COD_REGRA { get; set; }
        public int COD_ATIVIDADE { get; set; }
    }
}
