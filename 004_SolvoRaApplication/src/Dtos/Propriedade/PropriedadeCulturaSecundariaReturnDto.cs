/*
 * Returns a secondary-crop link for a property. It swaps the input DTO's int crop and property
 * codes for Guids under the same JSON names and adds the nested CULTURA and PROPRIEDADE records.
 */
using System.Text.Json.Serialization;
using SolvoRa.Application.Dtos.Common;
using SolvoRa.Application.Dtos.Cultura;

namespace SolvoRa.Application.Dtos.Propriedade
{
    public class PropriedadeCulturaSecundariaReturnDto : BaseReturnDto
    {
	    [JsonPropertyName("COD_CULTURA_SECUNDARIA")]
        public  int? CodCulturaSecundaria { get; set; }

	    [JsonPropertyName("COD_CULTURA")]
        public  Guid CodCultura { get; set; }
        [JsonPropertyName("CULTURA")]
        public  CulturaReturnDto Cultura { get; set; }
	    [JsonPropertyName("COD_PROPRIEDADE")]
        public  Guid CodPropriedade { get; set; }
        [JsonPropertyName("PROPRIEDADE")]
        public  PropriedadeReturnDto Propriedade { get; set; }
    }
}
