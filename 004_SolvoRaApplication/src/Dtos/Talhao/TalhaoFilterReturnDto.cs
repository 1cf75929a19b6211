/*
 * Shapes one plot for a result list. It carries Guid references, display names such as
 * NM_ESTAGIO_TALHAO and NM_TIPO_IRRIGACAO, and the disabled and visible UI flags. CULTURA_ATIVA
 * picks the active crop from TalhaoCultura with the same filter that TalhaoDto uses, caching the
 * pick in _talhaoCultura. FLG_ATIVO_TEXT turns the active flag into a label. Unlike TalhaoDto, the
 * crop list here starts null, and the null-conditional calls make a missing list harmless in both
 * the getter and the setter.
 */
using SolvoRa.Application.Dtos.Common;
using SolvoRa.Domain.Utilities;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Talhao
{
    public class TalhaoFilterReturnDto: BaseDto
    {
        /// <summary>
        /// Every read of CULTURA_ATIVA and every non-null write overwrites this field.
        /// </summary>
        [JsonPropertyName("_talhaoCultura")]
        public TalhaoCulturaDto _talhaoCultura;

        /// <summary>
        /// The plot code stays an int, while every other code in this type is a Guid.
        /// </summary>
        [JsonPropertyName("COD_TALHAO")]
        public int? CodTalhao { get; set; }

        [JsonPropertyName("COD_PROPRIEDADE")]
        public Guid CodPropriedade { get; set; }

        [JsonPropertyName("COD_TALHAO_PAI")]
        public Guid? CodTalhaoPai { get; set; }

        [JsonPropertyName("COD_ATIVIDADE")]
        public Guid? CodAtividade { get; set; }

        [JsonPropertyName("COD_TIPO_IRRIGACAO")]
        public Guid? CodTipoIrrigacao { get; set; }

        [JsonPropertyName("COD_ESTAGIO_TALHAO")]
        public Guid? CodEstagioTalhao { get; set; }

        [JsonPropertyName("COD_SAFRA")]
        public Guid? CodSafra { get; set; }

        [JsonPropertyName("NM_ESTAGIO_TALHAO")]
        public string NM_ESTAGIO_TALHAO { get; set; }

        [JsonPropertyName("NM_TALHAO")]
        public string NmTalhao { get; set; }

        [JsonPropertyName("NU_AREA_TOTAL")]
        public decimal NuAreaTotal { get; set; }

        [JsonPropertyName("NU_AREA_ACUDE_REPRESA")]
        public decimal? NuAreaAcudeRepresa { get; set; }

        [JsonPropertyName("NU_AREA_BENFEITORIA")]
        public decimal? NuAreaBenfeitoria { get; set; }

        [JsonPropertyName("NU_AREA_ESTRADA")]
        public decimal? NuAreaEstrada { get; set; }

        [JsonPropertyName("NU_AREA_APP")]
        public decimal? NuAreaApp { get; set; }

        [JsonPropertyName("GARDATIX_MOVIMENTACOES")]
        public ICollection<GardatixMovimentacaoTalhaoDto>? GARDATIX_MOVIMENTACOES { get; set; }

        [JsonPropertyName("ATIVIDADE")]
        public AtividadeReturnDto Atividade { get; set; }

        [JsonPropertyName("NU_AREA_RESERVA_LEGAL")]
        public decimal? NuAreaReservaLegal { get; set; }

        [JsonPropertyName("FLG_ARRENDADO")]
        [JsonConverter(typeof(ConverterBoolUtilities))]
        public bool? FlgArrendado { get; set; }

        [JsonPropertyName("DAT_ATIVACAO")]
        public DateTime? DatAtivacao { get; set; }

        [JsonPropertyName("DAT_PLANTIO")]
        public DateTime? DatPlantio { get; set; }

        [JsonPropertyName("DAT_INATIVACAO")]
        public DateTime? DatInativacao { get; set; }

        /// <summary>
        /// Non-nullable, so FLG_ATIVO_TEXT below has exactly two outcomes.
        /// </summary>
        [JsonPropertyName("FLG_ATIVO")]
        [JsonConverter(typeof(ConverterBoolUtilities))]
        public bool FlgAtivo { get; set; }

        [JsonPropertyName("FLG_PERENIDADE_ANUAL")]
        [JsonConverter(typeof(ConverterBoolUtilities))]
        public bool? FlgPerenidadeAnual { get; set; }



        [JsonPropertyName("NM_TIPO_IRRIGACAO")]
        public string NM_TIPO_IRRIGACAO { get; set; }

        [JsonPropertyName("DSC_OBSERVACAO")]
        public string DscObservacao { get; set; }

        [JsonPropertyName("COD_TALHOES_ORIGEM")]
        public Guid[] COD_TALHOES_ORIGEM { get; set; }

        [JsonPropertyName("FLG_CONSORCIADA")]
        [JsonConverter(typeof(ConverterBoolUtilities))]
        public bool? FlgConsorciada { get; set; }

        /// <summary>
        /// Disabled defaults to false and Visible to true when the JSON omits them.
        /// </summary>
        [JsonPropertyName("disabled")]
        public bool Disabled { get; set; }


        [JsonPropertyName("visible")]
        public bool Visible { get; set; } = true;

        /// <summary>
        /// Has no initializer, so it is null until assigned. While it is null, the CULTURA_ATIVA
        /// getter yields an empty crop object and the setter appends nothing.
        /// </summary>
        [JsonPropertyName("TALHAO_CULTURA")]
        public  ICollection<TalhaoCulturaDto>? TalhaoCultura { get; set; }

        /// <summary>
        /// Read-only label derived from FlgAtivo: false gives INATIVO and true gives ATIVO. Because
        /// it has no setter, it is written to JSON and skipped when reading.
        /// </summary>
        [JsonPropertyName("FLG_ATIVO_TEXT")]
        public string FlgAtivoText
        {
            get
            {
                if (FlgAtivo == false)
                {
                    return "INATIVO";
                }
                else
                {
                    return "ATIVO";
                }
            }
        }
        /// <summary>
        /// A crop qualifies if it is primary (FLG_CULTURA_SECUNDARIA false or null), not deleted,
        /// has no ORDEM_CULTURA and is not bulk forage. The first qualifying crop in list order
        /// whose DAT_INATIVACAO is unset or later than BrasiliaTime.Now is chosen. If none
        /// qualifies, the result is an empty TalhaoCulturaDto, never null.
        /// </summary>
        [JsonPropertyName("CULTURA_ATIVA")]
        public TalhaoCulturaDto CULTURA_ATIVA
        {
            get
            {
                _talhaoCultura = TalhaoCultura?.Where(w => (w.FLG_CULTURA_SECUNDARIA == false || w.FLG_CULTURA_SECUNDARIA == null) && w.DatExclusao == null && w.ORDEM_CULTURA == null && w.FLG_PRODUCAO_VOLUMOSO != true).FirstOrDefault(w => w.DAT_INATIVACAO > BrasiliaTime.Now || w.DAT_INATIVACAO == null);
                return _talhaoCultura ?? new TalhaoCulturaDto();
            }

            set
            {
                // Assigning null changes nothing.
                if (value != null)
                {
                    // A value with an empty RowId is appended only when TalhaoCultura exists;
                    // otherwise the null-conditional Add is skipped without error.
                    if (value.RowId == Guid.Empty)
                    {
                        TalhaoCultura?.Add(value);
                    }
                    else
                    {
                        _talhaoCultura = TalhaoCultura?.FirstOrDefault(w => w.RowId == value.RowId);
                    }

                    // The stored copy keeps a subset of the value's fields, with
                    // FLG_CULTURA_SECUNDARIA set to false. The next read of CULTURA_ATIVA replaces
                    // it with the getter's own pick.
                    _talhaoCultura = new TalhaoCulturaDto()
                    {
                        COD_TALHAO_CULTURA = value.COD_TALHAO_CULTURA,
                        COD_TALHAO = value.COD_TALHAO,
                        COD_CULTURA = value.COD_CULTURA,
                        NU_ESPACAMENTO_LINHA = value.NU_ESPACAMENTO_LINHA,
                        NU_ESPACAMENTO_COLUNA = value.NU_ESPACAMENTO_COLUNA,
                        VLR_CUSTO_FORMACAO = value.VLR_CUSTO_FORMACAO,
                        VIDA_UTIL = value.VIDA_UTIL,
                        VARIEDADE_CLONE = value.VARIEDADE_CLONE,
                        IRRIGACAO = value.IRRIGACAO,
                        ANO_PLANTIO = value.ANO_PLANTIO,
                        DAT_ATIVACAO = value.DAT_ATIVACAO,
                        FLG_CULTURA_SECUNDARIA = false,

                    };
                }
            }
        }


        [JsonPropertyName("DAT_MOVIMENTACAO")]
        public DateTime? DAT_MOVIMENTACAO { get; set; }

        /// <summary>
        /// These optional lists stay null when absent from the JSON, whereas CULTURA_ATIVA2 starts
        /// as an empty list.
        /// </summary>
        [JsonPropertyName("dependenciasComLancamento")]
        public List<string>? DependenciasComLancamento { get; set; }

        [JsonPropertyName("MOTIVOS_DESATIVACAO")]
        public ICollection<Guid>? MOTIVOS_DESATIVACAO { get; set; }


        [JsonPropertyName("CULTURA_ATIVA2")]
        public List<Guid>? CULTURA_ATIVA2 { get; set; } = new List<Guid>();
    }
}
