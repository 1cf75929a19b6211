/*
 * Plot record carrying its crops in TALHAO_CULTURA and two computed values: an ATIVO or INATIVO
 * label from FlgAtivo, and CULTURA_ATIVA, which picks the main active crop out of TALHAO_CULTURA.
 * The public field _talhaoCultura is scratch state shared by the getter and setter of
 * CULTURA_ATIVA, and every read recomputes it from the list. Both accessors of CULTURA_ATIVA need
 * TALHAO_CULTURA to be non-null, and the getter also runs when the object is serialized.
 */
using SolvoRa.Application.Dtos.Cultura;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Talhao
{
    public class TalhaoGardatixDto : BaseReturnDto
    {
        /// <summary>
        /// Holds whatever the last get or set of CULTURA_ATIVA left there, so its value depends on
        /// call order.
        /// </summary>
        [JsonPropertyName("_talhaoCultura")]
        public TalhaoCulturaDto _talhaoCultura;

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

        [JsonPropertyName("COD_PROPRIEDADE_AREA")]
        public Guid? CodPropriedadeArea { get; set; }

        [JsonPropertyName("COD_SAFRA")]
        public Guid? CodSafra { get; set; }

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

        [JsonPropertyName("NU_AREA_RESERVA_LEGAL")]
        public decimal? NuAreaReservaLegal { get; set; }

        [JsonPropertyName("DAT_ATIVACAO")]
        public DateTime? DatAtivacao { get; set; }

        [JsonPropertyName("DAT_INATIVACAO")]
        public DateTime? DatInativacao { get; set; }

        [JsonPropertyName("FLG_ATIVO")]
        public bool FlgAtivo { get; set; }

        [JsonPropertyName("FLG_PERENIDADE_ANUAL")]
        public bool? FlgPerenidadeAnual { get; set; }

        [JsonPropertyName("FLG_ARRENDADO")]
        public bool? FlgArrendado { get; set; }

        [JsonPropertyName("FLG_CONSORCIADA")]
        public bool? FlgConsorciada { get; set; }

        [JsonPropertyName("DSC_OBSERVACAO")]
        public string DscObservacao { get; set; }

        [JsonPropertyName("DAT_PLANTIO")]
        public DateTime? DatPlantio { get; set; }

        [JsonPropertyName("GARDATIX_MOVIMENTACOES")]
        public ICollection<GardatixMovimentacaoTalhaoDto> GARDATIX_MOVIMENTACOES { get; set; }

        [JsonPropertyName("disabled")]
        public bool Disabled { get; set; } = false;

        /// <summary>
        /// Defaults to true, and Disabled to false, when the key is absent on input.
        /// </summary>
        [JsonPropertyName("visible")]
        public bool Visible { get; set; } = true;

        [JsonPropertyName("TALHAO_CULTURA")]
        public ICollection<TalhaoCulturaDto> TALHAO_CULTURA { get; set; }

        [JsonPropertyName("FLG_ATIVO_TEXT")]
        public string FLG_ATIVO_TEXT
        {
            get
            {
                // False gives INATIVO and true gives ATIVO; being get-only, the label is written
                // to JSON and ignored on input.
                if (this.FlgAtivo == false)
                {
                    return "INATIVO";
                }
                else
                {
                    return "ATIVO";
                }
            }
        }

        [JsonPropertyName("DAT_MOVIMENTACAO")]
        public DateTime? DAT_MOVIMENTACAO { get; set; }

        /// <summary>
        /// Main active crop of the plot. A crop qualifies when it is not secondary (false or null),
        /// not deleted, has no ORDEM_CULTURA and is not flagged as forage production. Among those,
        /// the first one with no inactivation date or one later than Brasilia time wins. Null
        /// when none match.
        /// </summary>
        [JsonPropertyName("CULTURA_ATIVA")]
        public TalhaoCulturaDto CULTURA_ATIVA
        {
            get
            {
                // Where throws ArgumentNullException when TALHAO_CULTURA is null, including during
                // serialization. List order decides the winner: with crops A secondary, B
                // inactivated yesterday and C with no inactivation date, A is filtered out, B
                // fails the date test and C is returned.
                _talhaoCultura = TALHAO_CULTURA
                    .Where(
                        w => (w.FLG_CULTURA_SECUNDARIA == false || w.FLG_CULTURA_SECUNDARIA == null) && w.DatExclusao == null &&
                        w.ORDEM_CULTURA == null &&  w.FLG_PRODUCAO_VOLUMOSO != true)
                    .FirstOrDefault(
                        w => w.DAT_INATIVACAO == null || w.DAT_INATIVACAO > BrasiliaTime.Now);

                return _talhaoCultura;
            }
            set
            {
                // A null value changes nothing.
                if (value != null)
                {
                    // With an empty RowId the value is appended to TALHAO_CULTURA; any other RowId
                    // leaves the collection unchanged. A null TALHAO_CULTURA makes Add throw, so
                    // on deserialization that key must come before CULTURA_ATIVA.
                    if (value.RowId == System.Guid.Empty)
                        TALHAO_CULTURA.Add(value);
                    else
                        _talhaoCultura = TALHAO_CULTURA.FirstOrDefault(w => w.RowId == value.RowId);

                    // The copy built here takes only the fields listed below, with
                    // FLG_CULTURA_SECUNDARIA forced to false, and lasts only until the next read
                    // of CULTURA_ATIVA recomputes _talhaoCultura from the list.
                    _talhaoCultura = new TalhaoCulturaDto();
                    _talhaoCultura.COD_TALHAO_CULTURA = value.COD_TALHAO_CULTURA;
                    _talhaoCultura.COD_TALHAO = value.COD_TALHAO;
                    _talhaoCultura.COD_CULTURA = value.COD_CULTURA;
                    _talhaoCultura.NU_ESPACAMENTO_LINHA = value.NU_ESPACAMENTO_LINHA;
                    _talhaoCultura.NU_ESPACAMENTO_COLUNA = value.NU_ESPACAMENTO_COLUNA;
                    _talhaoCultura.VLR_CUSTO_FORMACAO = value.VLR_CUSTO_FORMACAO;
                    _talhaoCultura.VIDA_UTIL = value.VIDA_UTIL;
                    _talhaoCultura.VARIEDADE_CLONE = value.VARIEDADE_CLONE;
                    _talhaoCultura.IRRIGACAO = value.IRRIGACAO;
                    _talhaoCultura.ANO_PLANTIO = value.ANO_PLANTIO;
                    _talhaoCultura.DAT_ATIVACAO = value.DAT_ATIVACAO;
                    _talhaoCultura.FLG_CULTURA_SECUNDARIA = false;
                }

            }
        }
    }
}
