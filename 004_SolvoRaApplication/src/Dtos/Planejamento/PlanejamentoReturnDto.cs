/*
 * Output shape for a Planejamento, written by System.Text.Json under upper-case keys, with Guid
 * reference codes beside optional nested objects. Five read-only properties at the end copy values
 * from TalhaoCultura (its Cultura and Talhao) and from UnidadeMedida into top-level keys, so
 * clients get them without walking those objects. Because these properties have no setter,
 * System.Text.Json writes them but skips them when reading JSON back. Each of them depends on the
 * nested objects being filled before serialization.
 */
using SolvoRa.Application.Dtos.Common;
using SolvoRa.Application.Dtos.Propriedade;
using SolvoRa.Application.Dtos.Talhao;
using SolvoRa.Application.Dtos.Usuario;
using SolvoRa.Domain.Enumerators;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Planejamento
{
    public class PlanejamentoReturnDto : BaseDto
    {
        [JsonPropertyName("DAT_INICIAL")]
        public DateTime? DAT_INICIAL { get; set; }

        [JsonPropertyName("DAT_FINAL")]
        public DateTime? DAT_FINAL { get; set; }

        [JsonPropertyName("COD_SITUACAO_PLANEJAMENTO")]
        public Guid? CodSituacaoPlanejamento { get; set; }

        [JsonPropertyName("SITUACAO_PLANEJAMENTO")]
        public SituacaoPlanejamentoReturnDto SituacaoPlanejamento { get; set; }

        [JsonPropertyName("COD_ATIVIDADE")]
        public Guid? CodAtividade { get; set; }

        [JsonPropertyName("ATIVIDADE")]
        public AtividadeReturnDto Atividade { get; set; }

        [JsonPropertyName("COD_PROPRIEDADE")]
        public Guid? CodPropriedade { get; set; }
        [JsonPropertyName("PROPRIEDADE")]
        public PropriedadeReturnDto Propriedade { get; set; }

        [JsonPropertyName("COD_PROJETO")]
        public Guid? CodProjeto { get; set; }
        [JsonPropertyName("PROJETO")]
        public ProjetoReturnDto Projeto { get; set; }

        [JsonPropertyName("COD_TECNICO")]
        public Guid? CodTecnico { get; set; }

        [JsonPropertyName("TECNICO")]
        public UsuarioReturnDto Tecnico { get; set; }

        [JsonPropertyName("COD_PRODUTOR")]
        public Guid? CodProdutor { get; set; }

        [JsonPropertyName("PRODUTOR")]
        public UsuarioReturnDto Produtor { get; set; }

        [JsonPropertyName("COD_TALHAO_CULTURA")]
        public Guid? CodTalhaoCultura { get; set; }

        [JsonPropertyName("TALHAO_CULTURA")]
        public TalhaoCulturaReturnDto TalhaoCultura { get; set; }

        /// <summary>
        /// Written as CD_UNIDADE_MEDIDA. UNIDADE_PROD_A_SER_TRABALHADA reads its name from the
        /// nested UnidadeMedida, not from this code.
        /// </summary>
        [JsonPropertyName("CD_UNIDADE_MEDIDA")]
        public Guid? CodUnidadeMedida { get; set; }

        [JsonPropertyName("UNIDADE_MEDIDA")]
        public UnidadeMedidaReturnDto UnidadeMedida { get; set; }

        /// <summary>
        /// Unlike the referenced entities, the record's own code is a nullable integer, written as
        /// null when unset.
        /// </summary>
        [JsonPropertyName("COD_PLANEJAMENTO")]
        public int? CodPlanejamento { get; set; }

        [JsonPropertyName("NU_AREA_CULTIVADA")]
        public decimal? NuAreaCultivada { get; set; }

        [JsonPropertyName("NU_PRODUTIVIDADE_ESPERADA")]
        public decimal? NuProdutividadeEsperada { get; set; }

        [JsonPropertyName("NU_PRECO_ESTIMADO_VENDA")]
        public decimal? NuPrecoEstimadoVenda { get; set; }

        [JsonPropertyName("NU_CUSTO_TOTAL_MEDIO_HA")]
        public decimal? NuCustoTotalMedioHa { get; set; }

        [JsonPropertyName("NU_CORRESPONDE_QTD_KG")]
        public decimal? NuCorrespondeQtdKg { get; set; }

        [JsonPropertyName("NM_CULTURA")]
        public string NM_CULTURA
        {
            // Returns an empty string, never null, when TalhaoCultura, its Cultura or the name is
            // missing. For example, a TalhaoCultura with a null Cultura gives "".
            get
            {

                if (TalhaoCultura?.Cultura != null)
                {
                    return TalhaoCultura?.Cultura?.NmCultura ?? string.Empty;
                }
                return string.Empty;
            }
        }

        [JsonPropertyName("NM_SAFRA_CULTURA")]
        public string NM_SAFRA_CULTURA
        {
            // This is gated on Cultura, not on NmSafraCultura. A TalhaoCultura with a
            // NmSafraCultura but a null Cultura still returns an empty string.
            get
            {
                if (TalhaoCultura?.Cultura != null)
                {
                    return TalhaoCultura?.NmSafraCultura ?? string.Empty;
                }
                return string.Empty;
            }
        }

        [JsonPropertyName("NU_AREA_TALHAO")]
        public decimal? NU_AREA_TALHAO
        {
            // Returns null, not zero, when TalhaoCultura or its Talhao is missing, so the JSON
            // shows null rather than an area of 0.
            get
            {
                if (TalhaoCultura?.Talhao != null)
                {
                    return TalhaoCultura?.Talhao?.NuAreaTotal;
                }
                return null;
            }
        }

        [JsonPropertyName("TIPO_CULTURA")]
        public GardatixTipoCulturaEnum? TIPO_CULTURA
        {
            // Returns TalhaoCultura's TipoCultura or null; the check only makes the absent case
            // explicit.
            get
            {
                if (TalhaoCultura?.TipoCultura != null)
                {
                    return TalhaoCultura?.TipoCultura;
                }
                return null;
            }
        }

        [JsonPropertyName("UNIDADE_PROD_A_SER_TRABALHADA")]
        public string UNIDADE_PROD_A_SER_TRABALHADA
        {
            // Returns an empty string when UnidadeMedida or its name is missing, so this key is
            // always a string.
            get
            {
                if (UnidadeMedida != null)
                {
                    return UnidadeMedida?.NmUnidadeMedida ?? string.Empty;
                }
                return string.Empty;
            }
        }
    }
}
