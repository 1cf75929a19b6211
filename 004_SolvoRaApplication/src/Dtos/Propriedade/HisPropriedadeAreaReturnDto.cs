/*
 * Shapes an area-history record for System.Text.Json output, mapping PascalCase properties back to
 * the upper-case column names that HisPropriedadeAreaDto uses. It differs from that input DTO in
 * three ways: it identifies the area by Guid, it can carry the nested PropriedadeArea object, and
 * it adds a NU_GRAOS_CEREAIS value.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Propriedade
{
    public class HisPropriedadeAreaReturnDto : BaseReturnDto
    {
	    [JsonPropertyName("COD_HIS_PROPRIEDADE_AREA")]
        public  int? CodHisPropriedadeArea { get; set; }

	    /// <summary>
	    /// Emitted under the same JSON name that HisPropriedadeAreaDto reads as an int, but typed
	    /// Guid, so mapping between the two must convert the key rather than copy it.
	    /// </summary>
	    [JsonPropertyName("COD_PROPRIEDADE_AREA")]
        public  Guid CodPropriedadeArea { get; set; }

	    /// <summary>
	    /// Nested area record; it has no initializer, so it stays null unless the code filling this
	    /// DTO sets it.
	    /// </summary>
	    [JsonPropertyName("PROPRIEDADE_AREA")]
        public PropriedadeAreaReturnDto PropriedadeArea { get; set; }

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

	    [JsonPropertyName("DAT_ATIVACAO")]
        public  DateTime? DatAtivacao { get; set; }

	    [JsonPropertyName("DAT_INATIVACAO")]
        public  DateTime? DatInativacao { get; set; }

	    [JsonPropertyName("NU_GRAOS_CEREAIS")]
        public  decimal? NuGraosCereais { get; set; }

	    [JsonPropertyName("NU_AREA_NAO_AGRICOLA")]
        public  decimal? NuAreaNaoAgricola { get; set; }

	    /// <summary>
	    /// No custom converter here, unlike the input DTO, so System.Text.Json writes a plain JSON
	    /// true, false or null.
	    /// </summary>
	    [JsonPropertyName("FLG_ARRENDADA")]
        public  bool? FlgArrendada { get; set; }

    }
}
