/*
 * Holds one plot record for JSON exchange: its Guid references, area, flags and the plots it comes
 * from, plus one nested crop record. TalhaoDivisaoDto nests a TalhaoCulturaDivisaoDto in
 * CULTURA_ATIVA as a plain settable property with no selection logic. Both types only carry
 * values, and their wire names come from the JsonPropertyName attributes rather than the C# names.
 */
using SolvoRa.Domain.Utilities;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Talhao
{
    public class TalhaoDivisaoDto: BaseDto
    {
        [JsonPropertyName("COD_ATIVIDADE")]
        public Guid? CodAtividade { get; set; }

        [JsonPropertyName("COD_ESTAGIO_TALHAO")]
        public Guid? CodEstagioTalhao { get; set; }

        [JsonPropertyName("COD_PROPRIEDADE")]
        public Guid CodPropriedade { get; set; }

        /// <summary>
        /// The plot's own code is an int, while its parent and the other references are Guids.
        /// </summary>
        [JsonPropertyName("COD_TALHAO")]
        public int? CodTalhao { get; set; }

        [JsonPropertyName("COD_TALHAO_PAI")]
        public Guid? CodTalhaoPai { get; set; }

        [JsonPropertyName("COD_TIPO_IRRIGACAO")]
        public Guid? CodTipoIrrigacao { get; set; }


        [JsonPropertyName("DAT_ATIVACAO")]
        public DateTime? DatAtivacao { get; set; }

        /// <summary>
        /// The bool flags go through ConverterBoolUtilities instead of the default bool handling of
        /// System.Text.Json.
        /// </summary>
        [JsonPropertyName("FLG_ARRENDADO")]
        [JsonConverter(typeof(ConverterBoolUtilities))]
        public bool? FlgArrendado { get; set; }

        [JsonPropertyName("FLG_ATIVO")]
        [JsonConverter(typeof(ConverterBoolUtilities))]
        public bool FlgAtivo { get; set; }

        /// <summary>
        /// Non-nullable, so an absent NU_AREA_TOTAL leaves 0.
        /// </summary>
        [JsonPropertyName("NU_AREA_TOTAL")]
        public decimal NuAreaTotal { get; set; }

        /// <summary>
        /// Nothing initializes this array, so it stays null when the JSON omits it.
        /// </summary>
        [JsonPropertyName("COD_TALHOES_ORIGEM")]
        public Guid[] COD_TALHOES_ORIGEM { get; set; }

        [JsonPropertyName("CULTURA_ATIVA")]
        public TalhaoCulturaDivisaoDto CULTURA_ATIVA { get; set; }

        [JsonPropertyName("NM_TALHAO")]
        public string NM_TALHAO { get; set; }

    }

    /// <summary>
    /// Does not derive from BaseDto, unlike TalhaoDivisaoDto, so it carries only the members
    /// declared here.
    /// </summary>
    public class TalhaoCulturaDivisaoDto
    {
        [JsonPropertyName("ANO_PLANTIO")]
        public int? AnoPlantio { get; set; }

        [JsonPropertyName("COD_CULTURA")]
        public Guid? CodCultura { get; set; }

        [JsonPropertyName("COD_TALHAO")]
        public Guid? CodTalhao { get; set; }

        [JsonPropertyName("COD_TALHAO_CULTURA")]
        public int? CodTalhaoCultura { get; set; }


        /// <summary>
        /// This is the only non-nullable date in the nested type. An absent value stays
        /// default(DateTime), and an explicit JSON null makes System.Text.Json deserialization
        /// fail.
        /// </summary>
        [JsonPropertyName("DAT_ATIVACAO")]
        public DateTime DatAtivacao { get; set; }


        [JsonPropertyName("NM_CULTURA")]
        public string NM_CULTURA { get; set; }

        [JsonPropertyName("NM_SAFRA_CULTURA")]
        public string NmSafraCultura { get; set; }

        [JsonPropertyName("NM_TALHAO")]
        public string NM_TALHAO { get; set; }

        [JsonPropertyName("NU_AREA_PLANTADA")]
        public decimal? NuAreaPlantada { get; set; }

        [JsonPropertyName("NU_ESPACAMENTO_LINHA")]
        public decimal? NuEspacamentoLinha { get; set; }

        [JsonPropertyName("NU_ESPACAMENTO_COLUNA")]
        public decimal? NuEspacamentoColuna { get; set; }

        [JsonPropertyName("NU_QTD_PLANTAS")]
        public int? NuQtdPlantas { get; set; }

        [JsonPropertyName("VIDA_UTIL")]
        public decimal? VidaUtil { get; set; }

        [JsonPropertyName("VARIEDADE_CLONE")]
        public string VariedadeClone { get; set; }

        [JsonPropertyName("VLR_CUSTO_FORMACAO")]
        public decimal? VlrCustoFormacao { get; set; }

        [JsonPropertyName("VLR_CUSTO_SUBGRUPO")]
        public decimal? VlrCustoSubgrupo { get; set; }

        [JsonPropertyName("VLR_CUSTO_TOTAL")]
        public decimal? VlrCustoTotal { get; set; }
    }
}
