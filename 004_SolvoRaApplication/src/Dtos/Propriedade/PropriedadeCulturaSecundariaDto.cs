/*
 * Links a property to a secondary crop by int codes, plus an optional RowId.
 */
using System.Text.Json.Serialization;
using Newtonsoft.Json;
using JsonPropertyAttribute = Newtonsoft.Json.JsonPropertyAttribute;

namespace SolvoRa.Application.Dtos.Propriedade
{
    public class PropriedadeCulturaSecundariaDto : BaseDto
    {   
        public  int? COD_CULTURA_SECUNDARIA { get; set; }
        public  int COD_CULTURA { get; set; }
        public  int COD_PROPRIEDADE { get; set; }

        /// <summary>
        /// Both attributes are set, so RowId keeps this name under Newtonsoft and System.Text.Json
        /// alike.
        /// </summary>
        [JsonProperty("RowId")]
        [JsonPropertyName("RowId")]
        public  Guid? RowId { get; set; }        
    }
}
