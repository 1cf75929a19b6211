/*
 * Carries a property's current area breakdown, keyed by an int area code. The owning property
 * appears three ways: as an int, as a Guid and as a nested PropriedadeDto. The JsonPropertyName
 * attributes resolve to System.Text.Json, while FLG_ARRENDADA also carries a Newtonsoft converter,
 * so the class is shaped for both serializers. ATIVIDADES holds per-activity area entries keyed by
 * string.
 */
using SolvoRa.Domain.Entities;
using Newtonsoft.Json;
using SolvoRa.Domain.Utilities;
using System.Text.Json.Serialization;
using SolvoRa.Application.Dtos.Atividade;

namespace SolvoRa.Application.Dtos.Propriedade
{
    public class PropriedadeAreaDto : BaseDto
    {        
        [JsonPropertyName("ATIVIDADES")]
        public virtual IDictionary<string, AtividadeAreaDto> ATIVIDADES { get; set; }

        [JsonPropertyName("COD_PROPRIEDADE_AREA")]
        public int? COD_PROPRIEDADE_AREA  { get; set; }
        
        /// <summary>
        /// The int key is published as COD_PROPRIEDADE_INT, which frees the COD_PROPRIEDADE name
        /// for the Guid below; the C# names and JSON names are crossed, so rename with care.
        /// </summary>
        [JsonPropertyName("COD_PROPRIEDADE_INT")]
        public int COD_PROPRIEDADE { get; set; }

        [JsonPropertyName("COD_PROPRIEDADE")]
        public Guid COD_PROPRIEDADE_GUID { get; set; }
        [JsonPropertyName("PROPRIEDADE")]
        public  PropriedadeDto PROPRIEDADE { get; set; }
        [JsonPropertyName("DAT_ATIVACAO")]
        public  DateTime? DAT_ATIVACAO { get; set; }
        [JsonPropertyName("DAT_INATIVACAO")]
        public  DateTime? DAT_INATIVACAO { get; set; }        
        [JsonPropertyName("NU_AREA_TOTAL")]
        public  decimal? NU_AREA_TOTAL { get; set; }
        [JsonPropertyName("NU_AREA_ACUDES_REPRESAS")]
        public  decimal? NU_AREA_ACUDES_REPRESAS { get; set; }
        [JsonPropertyName("NU_AREA_BENFEITORIAS")]
        public  decimal? NU_AREA_BENFEITORIAS { get; set; }
        [JsonPropertyName("NU_AREA_ESTRADAS")]
        public  decimal? NU_AREA_ESTRADAS { get; set; }
        [JsonPropertyName("NU_AREA_APP")]
        public  decimal? NU_AREA_APP { get; set; }
        [JsonPropertyName("NU_AREA_RESERVA_LEGAL")]
        public  decimal? NU_AREA_RESERVA_LEGAL { get; set; }
        [JsonPropertyName("NU_AREA_ATIVIDADES_PRODUTIVAS")]
        public  decimal? NU_AREA_ATIVIDADES_PRODUTIVAS { get; set; }
        [JsonPropertyName("NU_AREA_OUTRAS_ATIVIDADES")]
        public  decimal? NU_AREA_OUTRAS_ATIVIDADES { get; set; }
        [JsonPropertyName("VLR_TERRA_NUA")]
        public  decimal? VLR_TERRA_NUA { get; set; }
        [JsonPropertyName("NU_AREA_PECUARIA")]
        public  decimal? NU_AREA_PECUARIA { get; set; }
        [JsonPropertyName("NU_AREA_AGRICULTURA")]        
        public  decimal? NU_AREA_AGRICULTURA { get; set; }
        [JsonPropertyName("NU_AREA_VEGETACAO_NATIVA")]
        public  decimal? NU_AREA_VEGETACAO_NATIVA { get; set; }
        [JsonPropertyName("NU_GRAOS_CEREAIS")]
        public  decimal? NU_GRAOS_CEREAIS { get; set; }
        [JsonPropertyName("NU_AREA_NAO_AGRICOLA")]
        public  decimal? NU_AREA_NAO_AGRICOLA { get; set; }
        /// <summary>
        /// Fully qualified because both Newtonsoft.Json and System.Text.Json.Serialization are
        /// imported and both define JsonConverter; this converter applies only under Newtonsoft.
        /// </summary>
        [JsonPropertyName("FLG_ARRENDADA")]
        [Newtonsoft.Json.JsonConverter(typeof(BoolConverterUtilities))]
        public  bool? FLG_ARRENDADA { get; set; }        
    }
}
