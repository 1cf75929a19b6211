/*
 * Creation request whose COD_CORTE_LOTE, COD_CORTE_ESTACAO_MONTA, NU_QTD_VACAS_COBERTAS and
 * NU_QTD_REPRODUTORES are non-nullable. An absent key therefore leaves the type's default and
 * cannot be told apart from a supplied zero, while the dates and remaining counts may be null.
 */
using SolvoRa.Application.Requests;
using System;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.CoberturaCorte
{
    public class CreateCoberturaCorteDto : RequestBase
    {
        [JsonPropertyName("COD_CORTE_LOTE")]
        public Guid CodCorteLote { get; set; }

        [JsonPropertyName("COD_CORTE_ESTACAO_MONTA")]
        public Guid CodCorteEstacaoMonta { get; set; }

        [JsonPropertyName("NU_QTD_VACAS_COBERTAS")]
        public int NuQtdVacasCobertas { get; set; }

        [JsonPropertyName("NU_QTD_REPRODUTORES")]
        public int NuQtdReprodutores { get; set; }

        /// <summary>
        /// The three flags are nullable bools with no converter, so System.Text.Json accepts only
        /// JSON true, false or null for them.
        /// </summary>
        [JsonPropertyName("FLG_IA")]
        public bool? FlgIa { get; set; }

        [JsonPropertyName("FLG_IATF")]
        public bool? FlgIatf { get; set; }

        [JsonPropertyName("FLG_MONTA_NATURAL")]
        public bool? FlgMontaNatural { get; set; }

        [JsonPropertyName("DAT_INICIO")]
        public DateTime? DatInicio { get; set; }

        [JsonPropertyName("DAT_FIM")]
        public DateTime? DatFim { get; set; }

        [JsonPropertyName("NU_QTD_VACAS_PRENHE")]
        public int? NuQtdVacasPrenhe { get; set; }

        [JsonPropertyName("DAT_DIAGNOSTICO")]
        public DateTime? DatDiagnostico { get; set; }
    }
}
