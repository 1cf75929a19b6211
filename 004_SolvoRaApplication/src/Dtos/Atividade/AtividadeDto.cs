/*
 * Shape whose keys come from System.Text.Json JsonPropertyName attributes, while its flags carry
 * Newtonsoft.Json converter attributes. How a flag is read therefore depends on which serializer
 * handles the type.
 */
using SolvoRa.Domain.Utilities;
using Microsoft.VisualBasic;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Atividade
{
    public class AtividadeDto : BaseDto
    {       

        [JsonPropertyName("CD_ATIVIDADE")]
        public int CD_ATIVIDADE { get; set; }

        [JsonPropertyName("NM_ATIVIDADE")]
        public string? NM_ATIVIDADE { get; set; }

        /// <summary>
        /// Newtonsoft.Json honours BoolConverterUtilities on these flags, while System.Text.Json
        /// ignores that attribute and accepts only JSON booleans or null.
        /// </summary>
        [JsonPropertyName("ST_ATIVO")]
        [Newtonsoft.Json.JsonConverter(typeof(BoolConverterUtilities))]
        public bool? ST_ATIVO { get; set; }

       

        [JsonPropertyName("FLG_SAFRA")]
        [Newtonsoft.Json.JsonConverter(typeof(BoolConverterUtilities))]
        public bool? FLG_SAFRA { get; set; }

        [JsonPropertyName("FLG_INDICADOR_ISA")]
        [Newtonsoft.Json.JsonConverter(typeof(BoolConverterUtilities))]
        public bool? FLG_INDICADOR_ISA { get; set; }


        [JsonPropertyName("FLG_AGROINDUSTRIA")]
        [Newtonsoft.Json.JsonConverter(typeof(BoolConverterUtilities))]
        public bool? FLG_AGROINDUSTRIA { get; set; }

        /// <summary>
        /// FLG_TIPO_ATIVIDADE is a non-nullable string with no initializer, so it is null until
        /// set.
        /// </summary>
        [JsonPropertyName("FLG_TIPO_ATIVIDADE")]       
        public string FLG_TIPO_ATIVIDADE { get; set; }

        [JsonPropertyName("CO_ATIVIDADE_REZOLVE")]
        public int? CO_ATIVIDADE_REZOLVE { get; set; }

        
    }
}
