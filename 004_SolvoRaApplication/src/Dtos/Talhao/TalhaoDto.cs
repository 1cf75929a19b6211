/*
 * Holds one plot with its crop records, movements and activity for JSON exchange. JsonIgnore hides
 * the integer keys from System.Text.Json, while their Guid twins carry the public names such as
 * COD_PROPRIEDADE. CULTURA_ATIVA is derived from the TALHAO_CULTURA list: reading it filters the
 * list and caches the match in the public _talhaoCultura field, and writing it may append to the
 * list. Each bool property carries ConverterBoolUtilities for System.Text.Json,
 * BoolConverterUtilities for Newtonsoft.Json, or both.
 */
using SolvoRa.Application.Dtos.Atividade;
using SolvoRa.Domain.Utilities;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Talhao
{
    public class TalhaoDto : BaseDto
    {
        /// <summary>
        /// Every read of CULTURA_ATIVA and every non-null write overwrites this field, so it holds
        /// whatever the last such access stored.
        /// </summary>
        public TalhaoCulturaDto _talhaoCultura;

        [JsonPropertyName("GARDATIX_MOVIMENTACOES")]
        public ICollection<GardatixMovimentacaoTalhaoDto> GARDATIX_MOVIMENTACOES { get; set; }

        [JsonPropertyName("ATIVIDADE")]
        public AtividadeDto ATIVIDADE { get; set; }

        /// <summary>
        /// JsonIgnore drops this property under System.Text.Json, so its JsonPropertyName has no
        /// effect there, and COD_PROPRIEDADE_GUID takes the COD_PROPRIEDADE name instead.
        /// COD_ATIVIDADE and COD_TIPO_IRRIGACAO are paired with their Guid twins the same way.
        /// </summary>
        [JsonPropertyName("COD_PROPRIEDADE_INT")]
        [JsonIgnore]
        public int COD_PROPRIEDADE { get; set; }

        [JsonPropertyName("COD_PROPRIEDADE")]
        public Guid COD_PROPRIEDADE_GUID { get; set; }

        /// <summary>
        /// COD_TALHAO, COD_TALHAO_PAI, COD_ESTAGIO_TALHAO and COD_SAFRA have no Guid twin and
        /// travel as ints.
        /// </summary>
        [JsonPropertyName("COD_TALHAO")]
        public int? COD_TALHAO { get; set; }

        [JsonPropertyName("COD_TALHAO_PAI")]
        public int? COD_TALHAO_PAI { get; set; }

        [JsonPropertyName("COD_ATIVIDADE_INT")]
        [JsonIgnore]
        public int? COD_ATIVIDADE { get; set; }

        [JsonPropertyName("COD_ATIVIDADE")]
        public Guid? COD_ATIVIDADE_GUID { get; set; }

        [JsonPropertyName("COD_TIPO_IRRIGACAO_INT")]
        [JsonIgnore]
        public int? COD_TIPO_IRRIGACAO { get; set; }

        [JsonPropertyName("COD_TIPO_IRRIGACAO")]
        public Guid? COD_TIPO_IRRIGACAO_GUID { get; set; }

        [JsonPropertyName("COD_ESTAGIO_TALHAO")]
        public int? COD_ESTAGIO_TALHAO { get; set; }

        [JsonPropertyName("COD_SAFRA")]
        public int? COD_SAFRA { get; set; }

        [JsonPropertyName("NM_TALHAO")]
        public string NM_TALHAO { get; set; }

        [JsonPropertyName("NU_AREA_TOTAL")]
        public decimal NU_AREA_TOTAL { get; set; }

        [JsonPropertyName("NU_AREA_ACUDE_REPRESA")]
        public decimal? NU_AREA_ACUDE_REPRESA { get; set; }

        [JsonPropertyName("NU_AREA_BENFEITORIA")]
        public decimal? NU_AREA_BENFEITORIA { get; set; }

        [JsonPropertyName("NU_AREA_ESTRADA")]
        public decimal? NU_AREA_ESTRADA { get; set; }

        [JsonPropertyName("NU_AREA_APP")]
        public decimal? NU_AREA_APP { get; set; }

        [JsonPropertyName("NU_AREA_RESERVA_LEGAL")]
        public decimal? NU_AREA_RESERVA_LEGAL { get; set; }

        [JsonPropertyName("DAT_ATIVACAO")]
        public DateTime? DAT_ATIVACAO { get; set; }

        [JsonPropertyName("DAT_PLANTIO")]
        public DateTime? DAT_PLANTIO { get; set; }

        [JsonPropertyName("DAT_INATIVACAO")]
        public DateTime? DAT_INATIVACAO { get; set; }

        [JsonPropertyName("DSC_OBSERVACAO")]
        public string? DSC_OBSERVACAO { get; set; }
        [JsonPropertyName("COD_PROPRIEDADE_AREA")]

        public Guid? COD_PROPRIEDADE_AREA { get; set; }

        /// <summary>
        /// FLG_ATIVO and FLG_PERENIDADE_ANUAL carry only the Newtonsoft converter, so
        /// System.Text.Json applies no property-level converter to them. FLG_CONSORCIADA and
        /// FLG_ARRENDADO carry both converters.
        /// </summary>
        [JsonPropertyName("FLG_ATIVO")]

        [Newtonsoft.Json.JsonConverter(typeof(BoolConverterUtilities))]
        public bool FLG_ATIVO { get; set; }

        [JsonPropertyName("FLG_PERENIDADE_ANUAL")]
        [Newtonsoft.Json.JsonConverter(typeof(BoolConverterUtilities))]
        public bool? FLG_PERENIDADE_ANUAL { get; set; }

        [JsonPropertyName("FLG_CONSORCIADA")]
        [JsonConverter(typeof(ConverterBoolUtilities))]
        [Newtonsoft.Json.JsonConverter(typeof(BoolConverterUtilities))]
        public bool? FLG_CONSORCIADA { get; set; }

        [JsonPropertyName("FLG_ARRENDADO")]
        [JsonConverter(typeof(ConverterBoolUtilities))]
        [Newtonsoft.Json.JsonConverter(typeof(BoolConverterUtilities))]
        public bool ? FLG_ARRENDADO { get; set; }

        /// <summary>
        /// The value is recomputed from TALHAO_CULTURA on each read, so reading back after a set
        /// need not return the assigned object.
        /// </summary>
        [JsonPropertyName("CULTURA_ATIVA")]
        public TalhaoCulturaDto CULTURA_ATIVA
        {
            get
            {
                // Primary, not deleted, unordered, non-bulk-forage crops, then the first whose
                // inactivation is future or unset, by current Brasilia time. Yields no crop if
                // TALHAO_CULTURA was set to null.
                _talhaoCultura = TALHAO_CULTURA?.Where(w => (w.FLG_CULTURA_SECUNDARIA == false || w.FLG_CULTURA_SECUNDARIA == null) && w.DatExclusao == null && w.ORDEM_CULTURA == null && w.FLG_PRODUCAO_VOLUMOSO != true).FirstOrDefault(w => w.DAT_INATIVACAO > BrasiliaTime.Now || w.DAT_INATIVACAO == null);
                // Never returns null: when no crop matches, the caller gets a fresh, empty
                // TalhaoCulturaDto. Example: a primary crop inactivated yesterday followed by one
                // inactivated next month yields the second; if both dates are past, the result is
                // the empty object.
                return _talhaoCultura ?? new TalhaoCulturaDto();
            }

            set
            {
                // Assigning null changes nothing.
                if (value != null)
                {
                    // Only a value whose RowId is Guid.Empty is appended, and TALHAO_CULTURA must
                    // be non-null at that point. A value with any other RowId is not added, so
                    // later reads depend on what the list already holds.
                    if (value.RowId == Guid.Empty)
                    {
                        TALHAO_CULTURA.Add(value);
                    }
                    else
                    {
                        _talhaoCultura = TALHAO_CULTURA.FirstOrDefault(w => w.RowId == value.RowId);
                    }

                    // The copy takes a subset of the value's fields and forces
                    // FLG_CULTURA_SECUNDARIA to false. Because the getter replaces _talhaoCultura
                    // each time it runs, this copy lasts only until CULTURA_ATIVA is next read.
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


        /// <summary>
        /// Defaults to true when the JSON omits visible.
        /// </summary>
        [JsonPropertyName("visible")]
        public bool Visible { get; set; } = true;


        /// <summary>
        /// Nullable but initialized empty; the CULTURA_ATIVA getter treats null as an empty list.
        /// </summary>
        [JsonPropertyName("TALHAO_CULTURA")]
        public ICollection<TalhaoCulturaDto>? TALHAO_CULTURA { get; set; } = new List<TalhaoCulturaDto>();


        /// <summary>
        /// Starts as an empty list rather than null.
        /// </summary>
        [JsonPropertyName("CULTURA_ATIVA2")]
        public List<Guid>? CULTURA_ATIVA2 { get; set; } = new List<Guid>();


    }
}
