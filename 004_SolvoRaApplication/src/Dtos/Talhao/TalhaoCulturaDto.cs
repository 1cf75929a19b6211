/*
 * TalhaoCulturaDto holds a plot crop whose JSON exposes Guid keys under the plain key names, while
 * the talhao and cultura int keys stay off the wire. It adds read-only values computed on each
 * read: the crop name from Cultura, the count of RateioItems without an exclusion date, the plot
 * area from Talhao and a planting date from ANO_PLANTIO. Talhao and Cultura are JsonIgnore'd, so
 * their data reaches JSON only through those computed values. Its two flags carry converters for
 * both System.Text.Json and Newtonsoft.Json, and TalhaoCulturaReturnDto follows with PascalCase
 * members and no computed values.
 */
using SolvoRa.Application.Dtos.AgriculturaAnual;
using SolvoRa.Application.Dtos.Cultura;
using SolvoRa.Application.Dtos.Safra;
using SolvoRa.Application.Dtos.TabelasRateio;
using SolvoRa.Domain.Enumerators;
using SolvoRa.Domain.Utilities;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Talhao
{
    /// <summary>
    /// The computed getters read Cultura, RateioItems and Talhao when the object is serialized, so
    /// those must be attached beforehand; otherwise they yield an empty name, 0 and 0.
    /// </summary>
    public class TalhaoCulturaDto : BaseDto
    {
        private DateTime? _datAnoPlantio;

        /// <summary>
        /// Uses a key distinct from NmCultura's "NM_CULTURA", since System.Text.Json throws on two
        /// members with the same JSON name; being get-only, any input value under this key is
        /// ignored.
        /// </summary>
        [JsonPropertyName("_NM_CULTURA")]
        public string NM_CULTURA
        {
            get
            {
                if (Cultura != null && !string.IsNullOrEmpty(Cultura.NM_CULTURA))
                    return Cultura.NM_CULTURA;
                else
                    return string.Empty;
            }
        }

        [JsonPropertyName("DAT_ANO_PLANTIO")]
        public DateTime? DatAnoPlantio
        {
            get
            {
                // Years above 900 give January 1 of that year, for example 2020 gives 2020-01-01;
                // 900 or less, or null, gives null. The backing field is recomputed on each read.
                if (ANO_PLANTIO > 900)
                    _datAnoPlantio = new DateTime((int)ANO_PLANTIO, 01, 01);
                else
                    _datAnoPlantio = null;

                return _datAnoPlantio;
            }
            set
            {
                _datAnoPlantio = value;
                // A null value stores year 1, which reads back as null; only the year of a
                // non-null date survives.
                ANO_PLANTIO = _datAnoPlantio.GetValueOrDefault().Year;
            }
        }

        /// <summary>
        /// JsonIgnore takes effect, so TALHAO is neither written nor read; the plot reaches JSON
        /// only through NU_AREA_TALHAO.
        /// </summary>
        [JsonIgnore]
        [JsonPropertyName("TALHAO")]
        public TalhaoDto Talhao { get; set; }

        [JsonPropertyName("NM_TALHAO")]
        public string NmTalhao { get; set; }

        [JsonPropertyName("RATEIO_ITEMS")]
        public ICollection<RateioItemsDto> RateioItems { get; set; }

        [JsonPropertyName("QTD_RATEIOS")]
        public int QtdRateios
        {
            get
            {
                if (RateioItems != null)
                {
                    // Counts only items with no DatExclusao: three items, one of them with an
                    // exclusion date, give 2; a null collection gives 0.
                    return RateioItems.Where(w => w.DatExclusao == null).Count();
                }
                return 0;
            }
        }

        [JsonPropertyName("NU_AREA_TALHAO")]
        public decimal NuAreaTalhao
        {
            get
            {
                // Falls back to 0 when no Talhao is attached, which is the case for an object read
                // from JSON, since TALHAO is ignored on input.
                return Talhao?.NU_AREA_TOTAL ?? 0;
            } 
        }

        [JsonPropertyName("NM_CULTURA")]
        public string NmCultura { get; set; }

        [JsonPropertyName("NM_SAFRA_CULTURA")]
        public string NM_SAFRA_CULTURA { get; set; }

        [JsonPropertyName("disabled")]
        public bool Disabled { get; set; } = false;

        [JsonIgnore]
        [JsonPropertyName("CULTURA")]
        public CulturaDto Cultura { get; set; }

        [JsonPropertyName("COD_TALHAO_CULTURA")]
        public int? COD_TALHAO_CULTURA { get; set; }

        /// <summary>
        /// The int key stays on the C# side; the JSON key COD_TALHAO maps to COD_TALHAO_GUID below,
        /// and COD_CULTURA pairs with COD_CULTURA_GUID in the same way.
        /// </summary>
        [JsonIgnore]
        [JsonPropertyName("COD_TALHAO_INT")]
        public int? COD_TALHAO { get; set; }

        [JsonPropertyName("COD_TALHAO")]
        public Guid? COD_TALHAO_GUID { get; set; }

        [JsonIgnore]
        [JsonPropertyName("COD_CULTURA_INT")]
        public int? COD_CULTURA { get; set; }

        [JsonPropertyName("COD_CULTURA")]
        public Guid? COD_CULTURA_GUID { get; set; }

        [JsonPropertyName("NU_ESPACAMENTO_LINHA")]
        public decimal? NU_ESPACAMENTO_LINHA { get; set; }

        [JsonPropertyName("NU_ESPACAMENTO_COLUNA")]
        public decimal? NU_ESPACAMENTO_COLUNA { get; set; }

        [JsonPropertyName("NU_QTD_PLANTAS")]
        public int? NU_QTD_PLANTAS { get; set; }

        [JsonPropertyName("VLR_CUSTO_FORMACAO")]
        public decimal? VLR_CUSTO_FORMACAO { get; set; }

        [JsonPropertyName("VIDA_UTIL")]
        public decimal? VIDA_UTIL { get; set; }

        [JsonPropertyName("VARIEDADE_CLONE")]
        public string VARIEDADE_CLONE { get; set; }

        [JsonPropertyName("IRRIGACAO")]
        public string IRRIGACAO { get; set; }

        [JsonPropertyName("ANO_PLANTIO")]
        public int? ANO_PLANTIO { get; set; }

        [JsonPropertyName("DAT_ATIVACAO")]
        public DateTime? DAT_ATIVACAO { get; set; }

        [JsonPropertyName("DAT_INATIVACAO")]
        public DateTime? DAT_INATIVACAO { get; set; }

        [JsonPropertyName("ORDEM_CULTURA")]
        public int? ORDEM_CULTURA { get; set; }

        [JsonPropertyName("OBSERVACAO")]
        public string OBSERVACAO { get; set; }

        /// <summary>
        /// Unlike the talhao and cultura int keys, this one is serialized, under COD_ANO_SAFRA_INT;
        /// the JSON key COD_ANO_SAFRA belongs to the Guid CodSafra.
        /// </summary>
        [JsonPropertyName("COD_ANO_SAFRA_INT")]
        public int? COD_ANO_SAFRA { get; set; }

        [JsonPropertyName("COD_ANO_SAFRA")]
        public Guid? CodSafra { get; set; }

        [JsonPropertyName("VLR_AREA")]
        public decimal? VlrArea { get; set; }

        /// <summary>
        /// Guid counterpart of the int COD_TALHAO_CULTURA; both are serialized, each under its own
        /// key.
        /// </summary>
        [JsonPropertyName("COD_TALHAO_CULTURA_GUID")]
        public Guid? CodTalhaoCultura { get; set; }

        [JsonPropertyName("COD_SUBCULTURA")]
        public Guid? CodSubcultura { get; set; }

        [JsonPropertyName("DSC_SUBCULTURA")]
        public string? DscSubcultura { get; set; }

        [JsonPropertyName("NU_ANO_FORMACAO_LAVOURA")]
        public int? NuAnoFormacaoLavoura { get; set; }

        [JsonPropertyName("COD_ATIVIDADE")]
        public Guid? CodAtividade { get; set; }

        [JsonPropertyName("DSC_ATIVIDADE")]
        public string? DscAtividade { get; set; }

        [JsonPropertyName("COD_PROPRIEDADE")]
        public Guid? CodPropriedade { get; set; }

        [JsonPropertyName("DSC_PROPRIEDADE")]
        public string? DscPropriedade { get; set; }

        [JsonPropertyName("VLR_PRODUTIVIDADE_PREVISTA")]
        public decimal? VlrProdutividadePrevista { get; set; }

        [JsonPropertyName("STATUS_CULTURA")]
        public int? STATUS_CULTURA { get; set; }

        [JsonPropertyName("TIPO_CULTURA")]
        public int? TIPO_CULTURA { get; set; }

        [JsonPropertyName("DAT_COLHEITA")]
        public DateTime? DAT_COLHEITA { get; set; }

        [JsonPropertyName("NU_MATERIA_VERDE_COLHIDA")]
        public decimal? NU_MATERIA_VERDE_COLHIDA { get; set; }

        [JsonPropertyName("NU_MATERIA_SECA")]
        public decimal? NU_MATERIA_SECA { get; set; }

        [JsonPropertyName("NU_AREA_PLANTADA")]
        public decimal? NU_AREA_PLANTADA { get; set; }

        /// <summary>
        /// Each library honours only its own attribute, so both are needed for the custom bool
        /// conversion to apply whichever serializer runs.
        /// </summary>
        [JsonPropertyName("FLG_PRODUCAO_VOLUMOSO")]
        [JsonConverter(typeof(ConverterBoolUtilities))]
        [Newtonsoft.Json.JsonConverter(typeof(BoolConverterUtilities))]
        public bool? FLG_PRODUCAO_VOLUMOSO { get; set; }

        [JsonPropertyName("FLG_CULTURA_SECUNDARIA")]
        [JsonConverter(typeof(ConverterBoolUtilities))]
        [Newtonsoft.Json.JsonConverter(typeof(BoolConverterUtilities))]
        public bool? FLG_CULTURA_SECUNDARIA { get; set; }

        /// <summary>
        /// Non-nullable, unlike in TalhaoCulturaAgriculturaAnualDto, so a missing key leaves 0 and
        /// a JSON null fails to deserialize with System.Text.Json; the same holds for
        /// VLR_CUSTO_TOTAL.
        /// </summary>
        [JsonPropertyName("VLR_CUSTO_SUBGRUPO")]
        public decimal VLR_CUSTO_SUBGRUPO { get; set; }

        [JsonPropertyName("VLR_CUSTO_TOTAL")]
        public decimal VLR_CUSTO_TOTAL { get; set; }

        /// <summary>
        /// Starts as an empty HashSet so items can be added without a null check; an explicit JSON
        /// null replaces it with null.
        /// </summary>
        [JsonPropertyName("GARDATIX_RESULTADO_ANO_SAFRA")]
        public ICollection<GardatixResultadoAnoSafraDto> GARDATIX_RESULTADO_ANO_SAFRA { get; set; } = new HashSet<GardatixResultadoAnoSafraDto>();
    }

    /// <summary>
    /// Outgoing form of a plot crop. Related plot, crop and harvest-year objects are serialized
    /// inline here, and TIPO_CULTURA is typed as GardatixTipoCulturaEnum instead of an int.
    /// </summary>
    public class TalhaoCulturaReturnDto : BaseReturnDto
    {
        [JsonPropertyName("COD_TALHAO_CULTURA")]
        public int? CodTalhaoCultura { get; set; }

        [JsonPropertyName("COD_TALHAO")]
        public Guid? CodTalhao { get; set; }

        [JsonPropertyName("TALHAO")]
        public TalhaoReturnDto Talhao { get; set; }

        [JsonPropertyName("COD_CULTURA")]
        public Guid? CodCultura { get; set; }

        [JsonPropertyName("CULTURA")]
        public CulturaReturnDto Cultura { get; set; }

        [JsonPropertyName("NU_ESPACAMENTO_LINHA")]
        public decimal? NuEspacamentoLinha { get; set; }

        [JsonPropertyName("NU_ESPACAMENTO_COLUNA")]
        public decimal? NuEspacamentoColuna { get; set; }

        [JsonPropertyName("VLR_CUSTO_FORMACAO")]
        public decimal? VlrCustoFormacao { get; set; }

        [JsonPropertyName("VIDA_UTIL")]
        public decimal? VidaUtil { get; set; }

        [JsonPropertyName("VARIEDADE_CLONE")]
        public string VariedadeClone { get; set; }

        [JsonPropertyName("IRRIGACAO")]
        public string Irrigacao { get; set; }

        [JsonPropertyName("ANO_PLANTIO")]
        public int? AnoPlantio { get; set; }

        /// <summary>
        /// Non-nullable, unlike DAT_ATIVACAO in TalhaoCulturaDto, so an unset value serializes as
        /// DateTime.MinValue.
        /// </summary>
        [JsonPropertyName("DAT_ATIVACAO")]
        public DateTime DatAtivacao { get; set; }

        [JsonPropertyName("DAT_INATIVACAO")]
        public DateTime? DatInativacao { get; set; }

        /// <summary>
        /// Only the System.Text.Json converter is attached here, unlike the two flags in
        /// TalhaoCulturaDto.
        /// </summary>
        [JsonPropertyName("FLG_CULTURA_SECUNDARIA")]
        [JsonConverter(typeof(ConverterBoolUtilities))]
        public bool? FlgCulturaSecundaria { get; set; }

        [JsonPropertyName("NU_QTD_PLANTAS")]
        public int? NuQtdPlantas { get; set; }

        [JsonPropertyName("ORDEM_CULTURA")]
        public int? OrdemCultura { get; set; }

        [JsonPropertyName("NM_SAFRA_CULTURA")]
        public string NmSafraCultura { get; set; }

        [JsonPropertyName("OBSERVACAO")]
        public string Observacao { get; set; }

        [JsonPropertyName("COD_ANO_SAFRA")]
        public Guid? CodSafra { get; set; }

        [JsonPropertyName("SAFRA")]
        public SafraReturnDto Safra { get; set; }

        [JsonPropertyName("STATUS_CULTURA")]
        public int? StatusCultura { get; set; }

        [JsonPropertyName("TIPO_CULTURA")]
        public GardatixTipoCulturaEnum? TipoCultura { get; set; }

        [JsonPropertyName("DAT_COLHEITA")]
        public DateTime? DatColheita { get; set; }

        [JsonPropertyName("NU_MATERIA_VERDE_COLHIDA")]
        public decimal? NuMateriaVerdeColhida { get; set; }

        [JsonPropertyName("NU_MATERIA_SECA")]
        public decimal? NuMateriaSeca { get; set; }

        [JsonPropertyName("NU_AREA_PLANTADA")]
        public decimal? NuAreaPlantada { get; set; }

        [JsonPropertyName("FLG_PRODUCAO_VOLUMOSO")]
        [JsonConverter(typeof(ConverterBoolUtilities))]
        public bool? FlgProducaoVolumoso { get; set; }

        /// <summary>
        /// Nullable here, while TalhaoCulturaDto keeps VLR_CUSTO_TOTAL non-nullable; this shape has
        /// no subgroup cost.
        /// </summary>
        [JsonPropertyName("VLR_CUSTO_TOTAL")]
        public decimal? VlrCustoTotal { get; set; }
    }
}
