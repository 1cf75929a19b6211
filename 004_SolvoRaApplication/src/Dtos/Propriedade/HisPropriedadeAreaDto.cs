/*
 * Carries one history record of a property's area breakdown as plain auto-properties, keyed by int
 * codes where HisPropriedadeAreaReturnDto uses Guids. No property has a name attribute, so JSON
 * names equal the C# names, and only FLG_ARRENDADA gets a custom Newtonsoft converter.
 */
using Newtonsoft.Json;
using JsonConverter = Newtonsoft.Json.JsonConverterAttribute;
using SolvoRa.Domain.Utilities;

namespace SolvoRa.Application.Dtos.Propriedade
{
    public class HisPropriedadeAreaDto : BaseDto
    {        
        public  int? COD_HIS_PROPRIEDADE_AREA { get; set; }
        public  int COD_PROPRIEDADE_AREA { get; set; }
        public  DateTime? DAT_ATIVACAO { get; set; }
        public  DateTime? DAT_INATIVACAO { get; set; }        
        public  decimal? NU_AREA_TOTAL { get; set; }
        public  decimal? NU_AREA_ACUDES_REPRESAS { get; set; }
        public  decimal? NU_AREA_BENFEITORIAS { get; set; }
        public  decimal? NU_AREA_ESTRADAS { get; set; }
        public  decimal? NU_AREA_APP { get; set; }
        public  decimal? NU_AREA_RESERVA_LEGAL { get; set; }
        public  decimal? NU_AREA_ATIVIDADES_PRODUTIVAS { get; set; }
        public  decimal? NU_AREA_OUTRAS_ATIVIDADES { get; set; }
        public  decimal? VLR_TERRA_NUA { get; set; }
        public  decimal? NU_AREA_PECUARIA { get; set; }
        public  decimal? NU_AREA_AGRICULTURA { get; set; }
        public  decimal? NU_AREA_VEGETACAO_NATIVA { get; set; }
        public  decimal? NU_AREA_NAO_AGRICOLA { get; set; }
        
        /// <summary>
        /// The alias at the top makes this Newtonsoft's JsonConverterAttribute, so
        /// BoolConverterUtilities applies only when Newtonsoft serializes the type;
        /// System.Text.Json ignores it.
        /// </summary>
        [JsonConverter(typeof(BoolConverterUtilities))]
        public  bool? FLG_ARRENDADA { get; set; }        
    }
}
