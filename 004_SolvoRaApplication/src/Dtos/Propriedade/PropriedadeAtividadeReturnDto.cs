/*
 * Returns a property-activity link with both sides as Guid keys and, optionally, the full nested
 * property and activity records; only the link's own code stays an int.
 */
using System.Text.Json.Serialization;
using SolvoRa.Application.Dtos.Common;

namespace SolvoRa.Application.Dtos.Propriedade
{
    public class PropriedadeAtividadeReturnDto : BaseReturnDto
    {
	    [JsonPropertyName("CD_PROPRIEDADE_ATIVIDADE")]
        public  int? CodPropriedadeAtividade { get; set; }

	    [JsonPropertyName("CD_PROPRIEDADE")]
        public  Guid CodPropriedade { get; set; }
	    [JsonPropertyName("PROPRIEDADE")]
        public  PropriedadeReturnDto Propriedade { get; set; }
        [JsonPropertyName("CD_ATIVIDADE")]
        public  Guid CodAtividade { get; set; }
        [JsonPropertyName("ATIVIDADE")]
        public  AtividadeReturnDto Atividade { get; set; }
    }
}
