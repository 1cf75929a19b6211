/*
 * Links a rule parameter (COD_PARAM_REGRA) to one regional and activity pair, carrying its own
 * parameter value.
 */
namespace SolvoRa.Application.Dtos.DataQuality
{
    public class DqParamRegraVincDto : BaseDto
    {
        public int? COD_PARAM_REGRA_VINC { get; set; }
        public int COD_PARAM_REGRA { get; set; }
        public int COD_REGIONAL { get; set; }
        public int COD_ATIVIDADE { get; set; }
        public string VLR_PARAMETRO { get; set; }
    }
}
