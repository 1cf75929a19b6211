/*
 * Shapes a property area record for System.Text.Json output, exposing the upper-case column names
 * as JSON keys over PascalCase properties. The property is identified by Guid under
 * COD_PROPRIEDADE, the same key PropriedadeAreaDto binds to its Guid field, and can be nested in
 * full under PROPRIEDADE. HisPropriedadeAreaReturnDto embeds this type as its PROPRIEDADE_AREA.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Propriedade
{
    public class PropriedadeAreaReturnDto : BaseReturnDto
    {
	    [JsonPropertyName("COD_PROPRIEDADE")]
        public  Guid CodPropriedade { get; set; }

	    [JsonPropertyName("PROPRIEDADE")]
        public  PropriedadeReturnDto Propriedade { get; set; }

	    /// <summary>
	    /// Nullable, as in PropriedadeAreaDto; the area keeps its int key here, while the history
	    /// DTO refers to it by Guid.
	    /// </summary>
	    [JsonPropertyName("COD_PROPRIEDADE_AREA")]
        public  int? CodPropriedadeArea { get; set; }

	    [JsonPropertyName("NU_AREA_TOTAL")]
        public  decimal? NuAreaTotal { get; set; }

	    [JsonPropertyName("NU_AREA_ACUDES_REPRESAS")]
        public  decimal? NuAreaAcudesRepresas { get; set; }

	    [JsonPropertyName("NU_AREA_BENFEITORIAS")]
        public  decimal? NuAreaBenfeitorias { get; set; }

	    [JsonPropertyName("NU_AREA_ESTRADAS")]
        public  decimal? NuAreaEstradas { get; set; }

	    [JsonPropertyName("NU_AREA_APP")]
        public  decimal? NuAreaApp { get; set; }

	    [JsonPropertyName("NU_AREA_RESERVA_LEGAL")]
        public  decimal? NuAreaReservaLegal { get; set; }

	    [JsonPropertyName("NU_AREA_ATIVIDADES_PRODUTIVAS")]
        public  decimal? NuAreaAtividadesProdutivas { get; set; }

	    [JsonPropertyName("NU_AREA_OUTRAS_ATIVIDADES")]
        public  decimal? NuAreaOutrasAtividades { get; set; }

	    [JsonPropertyName("VLR_TERRA_NUA")]
        public  decimal? VlrTerraNua { get; set; }

	    [JsonPropertyName("NU_AREA_PECUARIA")]
        public  decimal? NuAreaPecuaria { get; set; }

	    [JsonPropertyName("NU_AREA_AGRICULTURA")]
        public  decimal? NuAreaAgricultura { get; set; }

	    [JsonPropertyName("NU_AREA_VEGETACAO_NATIVA")]
        public  decimal? NuAreaVegetacaoNativa { get; set; }

	    [JsonPropertyName("NU_GRAOS_CEREAIS")]
        public  decimal? NuGraosCereais { get; set; }

	    [JsonPropertyName("NU_AREA_NAO_AGRICOLA")]
        public  decimal? NuAreaNaoAgricola { get; set; }

	    [JsonPropertyName("DAT_ATIVACAO")]
        public  DateTime? DatAtivacao { get; set; }

	    [JsonPropertyName("DAT_INATIVACAO")]
        public  DateTime? DatInativacao { get; set; }
	    /// <summary>
	    /// Plain bool? with no converter, so it is written as JSON true, false or null.
	    /// </summary>
	    [JsonPropertyName("FLG_ARRENDADA")]
        public  bool? FlgArrendada { get; set; }
    }
}
