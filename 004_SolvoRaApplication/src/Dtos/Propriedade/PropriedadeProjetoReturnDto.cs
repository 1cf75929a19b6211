/*
 * Returns a property-project link, swapping the int property and project codes for Guids under the
 * same JSON names and optionally nesting both full records.
 */
using System.Text.Json.Serialization;
using SolvoRa.Application.Dtos.Common;

namespace SolvoRa.Application.Dtos.Propriedade
{
    public class PropriedadeProjetoReturnDto : BaseReturnDto
    {
	    /// <summary>
	    /// Non-nullable, so it serializes as 0 when unset.
	    /// </summary>
	    [JsonPropertyName("CD_PROPRIEDADE_PROJETO")]
        public  int CodPropriedadeProjeto { get; set; }

	    [JsonPropertyName("CD_PROPRIEDADE")]
        public  Guid CodPropriedade { get; set; }
        [JsonPropertyName("PROPRIEDADE")]
        public  PropriedadeReturnDto Propriedade { get; set; }
        [JsonPropertyName("CD_PROJETO")]
        public  Guid CodProjeto { get; set; }
        [JsonPropertyName("PROJETO")]
        public  ProjetoReturnDto Projeto { get; set; }
    }
}
