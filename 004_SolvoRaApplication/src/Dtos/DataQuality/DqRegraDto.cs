/*
 * Data-quality rule with optional validity dates and two optional query texts, QUERY_REGRA_ON and
 * QUERY_REGRA_OFF, carried as plain strings.
 */
namespace SolvoRa.Application.Dtos.DataQuality
{
    public class DqRegraDto : BaseDto
    {
        public int? COD_REGRA { get; set; }
        public DateTime? DAT_INICIO { get; set; }
        public DateTime? DAT_FIM { get; set; }
        public string NM_REGRA { get; set; }
        public string? DSC_REGRA { get; set; }
        public string? QUERY_REGRA_ON { get; set; }
        public string? QUERY_REGRA_OFF { get; set; }
    }
}
