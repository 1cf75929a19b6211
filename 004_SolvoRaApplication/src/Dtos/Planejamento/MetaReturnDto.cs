using SolvoRa.Application.Dtos.Common;
using SolvoRa.Application.Dtos.Propriedade;
using SolvoRa.Application.Dtos.Safra;
using SolvoRa.Application.Dtos.Talhao;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Planejamento
{
    /// <summary>
    /// Output shape of a goal with its field, season, indicator, plan and action plans. The planned
    /// actions are derived from Acao.
    /// </summary>
    public class MetaReturnDto : BaseDto
    {
        /// <summary>
        /// Backing list for ACOES_PLANEJADAS. It is created lazily; each get returns a copy of it
        /// with the derived codes added.
        /// </summary>
        private ICollection<Guid> _acoesPlanejadas;

        [JsonPropertyName("COD_META")]
        public int? CodMeta { get; set; }

        [JsonPropertyName("COD_TALHAO")]
        public Guid? CodTalhao { get; set; }

        [JsonPropertyName("TALHAO")]
        public TalhaoReturnDto Talhao { get; set; }

        [JsonPropertyName("COD_SAFRA")]
        public Guid? CodSafra { get; set; }

        [JsonPropertyName("SAFRA")]
        public SafraReturnDto Safra { get; set; }

        [JsonPropertyName("COD_INDICADOR")]
        public Guid CodIndicador { get; set; }

        [JsonPropertyName("INDICADOR")]
        public IndicadorReturnDto Indicador { get; set; }

        [JsonPropertyName("COD_PLANEJAMENTO")]
        public Guid CodPlanejamento { get; set; }

        [JsonPropertyName("PLANEJAMENTO")]
        public PlanejamentoReturnDto Planejamento { get; set; }

        [JsonPropertyName("VLR_ATUAL")]
        public decimal VlrAtual { get; set; }

        [JsonPropertyName("VLR_PLANEJADO")]
        public decimal VlrPlanejado { get; set; }

        [JsonPropertyName("VLR_EXECUTADO")]
        public decimal? VlrExecutado { get; set; }

        [JsonPropertyName("DAT_INICIO")]
        public DateTime DatInicio { get; set; }

        [JsonPropertyName("DAT_TERMINO")]
        public DateTime? DatTermino { get; set; }

        [JsonPropertyName("DSC_JUSTIFICATIVA")]
        public string? DscJustificativa { get; set; }

        [JsonPropertyName("ACOES_EXECUTADAS")]
        public string[] AcoesExecutadas { get; set; }

        /// <summary>
        /// The raw actions are not written out. They only feed ACOES_PLANEJADAS.
        /// </summary>
        [JsonIgnore]
        public ICollection<AcaoReturnDto> Acao { get; set; }

        [JsonPropertyName("ACOES_PLANEJADAS")]
        public ICollection<Guid> ACOES_PLANEJADAS
        {
            // Each get adds the derived codes to a fresh copy of the backing list, so reading the
            // property twice gives the same entries.
            get
            {
                // A null list, whether never set or set to null, is replaced with an empty one
                // before anything is added.
                if (_acoesPlanejadas == null)
                {
                    _acoesPlanejadas = new List<Guid>();
                }

                var acoesPlanejadas = new List<Guid>(_acoesPlanejadas);
                if (Acao != null)
                {
                    // Only actions not yet executed and without DatExclusao count as planned. The
                    // value taken is the action type code, not the action code, so two actions of
                    // the same type give the same Guid twice.
                    foreach (var s in Acao.Where(w => !w.FlgExecutado && !w.DatExclusao.HasValue).Select(s=> s.CodTipoAcao))
                    {
                        acoesPlanejadas.Add(s);
                    }
                }

                return acoesPlanejadas;
            }
            // Setting a list replaces the backing store, and the getter still adds the derived
            // types to a copy of it.
            set => _acoesPlanejadas = value;
        }

        [JsonPropertyName("PLANO_ACAO")]
        public ICollection<PlanoAcaoReturnDto> PlanoAcao { get; set; }
    }
}
