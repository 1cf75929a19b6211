/*
 * Links a property to an activity, holding each side both as an int and as a Guid.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Propriedade
{
    public class PropriedadeAtividadeDto : BaseDto
    {   
        [JsonPropertyName("CD_PROPRIEDADE_ATIVIDADE")]
        public  int? CD_PROPRIEDADE_ATIVIDADE { get; set; }

        /// <summary>
        /// JsonIgnore wins over the name attribute, so the int codes never appear in
        /// System.Text.Json output or input; the keys CD_PROPRIEDADE and CD_ATIVIDADE carry the
        /// Guids.
        /// </summary>
        [JsonIgnore]
        [JsonPropertyName("CD_PROPRIEDADE_INT")]
        public  int CD_PROPRIEDADE { get; set; }

        [JsonPropertyName("CD_PROPRIEDADE")]
        public  Guid CD_PROPRIEDADE_GUID { get; set; }

        [JsonIgnore]
        [JsonPropertyName("CD_ATIVIDADE_INT")]
        public  int CD_ATIVIDADE { get; set; }

        [JsonPropertyName("CD_ATIVIDADE")]
        public  Guid CD_ATIVIDADE_GUID { get; set; }
    }
}
