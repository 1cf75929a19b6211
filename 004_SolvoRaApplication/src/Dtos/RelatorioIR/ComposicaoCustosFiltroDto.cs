/*
 * Filter for the ComposicaoCustos report, with JSON names equal to the property names. It takes
 * either NU_PERIODOS or a DAT_INICIAL/DAT_FINAL range, plus NU_INDICADOR, a required
 * COD_PROPRIEDADE and optional technician, activity, project, harvest and plot filters.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.RelatorioIR
{
    public class ComposicaoCustosFiltroDto
    {
        [JsonPropertyName("NU_PERIODOS")]
        public int NU_PERIODOS { get; set; }

        [JsonPropertyName("DAT_INICIAL")]
        public DateTime? DAT_INICIAL { get; set; }

        [JsonPropertyName("DAT_FINAL")]
        public DateTime? DAT_FINAL { get; set; }

        [JsonPropertyName("NU_INDICADOR")]
        public int NU_INDICADOR { get; set; }

        /// <summary>
        /// This is an int? here, but REL_INDICADORES_PARAM declares FLG_MODELO_ANTIGO as bool?, so
        /// copying between the two needs an explicit conversion.
        /// </summary>
        [JsonPropertyName("FLG_MODELO_ANTIGO")]
        public int? FLG_MODELO_ANTIGO { get; set; }

        /// <summary>
        /// Non-nullable, so a payload that leaves it out gives Guid.Empty, not null.
        /// </summary>
        [JsonPropertyName("COD_PROPRIEDADE")]
        public Guid COD_PROPRIEDADE { get; set; }

        [JsonPropertyName("COD_USUARIO_TECNICO")]
        public Guid? COD_USUARIO_TECNICO { get; set; }

        [JsonPropertyName("COD_ATIVIDADE")]
        public Guid? COD_ATIVIDADE { get; set; }

        [JsonPropertyName("COD_PROJETO")]
        public Guid? COD_PROJETO { get; set; }

        [JsonPropertyName("COD_SAFRA")]
        public Guid? COD_SAFRA { get; set; }

        /// <summary>
        /// COD_SAFRAS sits beside the single COD_SAFRA, and a caller may fill either or both.
        /// </summary>
        [JsonPropertyName("COD_SAFRAS")]
        public Guid[]? COD_SAFRAS { get; set; }

        [JsonPropertyName("FLG_VARIAVEL")]
        public bool? FLG_VARIAVEL { get; set; }

        [JsonPropertyName("FLG_CONCLUIDO")]
        public bool? FLG_CONCLUIDO { get; set; }

        [JsonPropertyName("FLG_RESGATE")]
        public int? FLG_RESGATE { get; set; }

        [JsonPropertyName("MESMA_AMOSTRA")]
        public int? MESMA_AMOSTRA { get; set; }

        /// <summary>
        /// Starts as an empty list, so when the key is absent from the JSON it stays empty rather
        /// than null.
        /// </summary>
        [JsonPropertyName("COD_TALHOES")]
        public ICollection<Guid> COD_TALHOES { get; set; } = new List<Guid>();

        [JsonPropertyName("FLG_DEPRECIACAO")]
        public bool? FLG_DEPRECIACAO { get; set; }
    }
}
