/*
 * Parameter of a data-quality rule, linked to it by COD_REGRA, with a name, value and optional
 * join flag.
 */
using SolvoRa.Domain.Utilities;
using Newtonsoft.Json;
using JsonConverter = Newtonsoft.Json.JsonConverterAttribute;

namespace SolvoRa.Application.Dtos.DataQuality
{
    public class DqParamRegraDto : BaseDto
    {
        public int? COD_PARAM_REGRA { get; set; }
        public int COD_REGRA { get; set; }
        public string NM_PARAMETRO { get; set; }
        public string? DSC_PARAMETRO { get; set; }
        public string VLR_PARAMETRO { get; set; }

        /// <summary>
        /// Only Newtonsoft serialization routes this value through BoolConverterUtilities;
        /// System.Text.Json ignores this attribute.
        /// </summary>
        [JsonConverter(typeof(BoolConverterUtilities))]
        public bool? FLG_PARAMETRO_JOIN { get; set; }
    }
}
