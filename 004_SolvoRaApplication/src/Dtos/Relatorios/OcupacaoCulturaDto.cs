/*
 * Describes one culture's share within a RelatorioUsoAreaDto entry: COD_CULTURA id, name,
 * DIAS_OCUPACAO, PORCENTAGEM_OCUPACAO, an inconsistency flag and ORDEM_CULTURA for ordering. It is
 * collected in that type's CULTURAS list.
 */
using System;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Relatorios
{
    public class OcupacaoCulturaDto
    {
        [JsonPropertyName("COD_CULTURA")]
        public Guid COD_CULTURA { get; set; }

        [JsonPropertyName("NM_CULTURA")]
        public string NM_CULTURA { get; set; }

        [JsonPropertyName("DIAS_OCUPACAO")]
        public int DIAS_OCUPACAO { get; set; }

        /// <summary>
        /// Single-precision float, unlike the decimal figures used elsewhere in these reports; no
        /// range is enforced here.
        /// </summary>
        [JsonPropertyName("PORCENTAGEM_OCUPACAO")]
        public float PORCENTAGEM_OCUPACAO { get; set; }

        [JsonPropertyName("FLG_INCONSISTENCIA")]
        public bool FLG_INCONSISTENCIA { get; set; }

        [JsonPropertyName("ORDEM_CULTURA")]
        public int ORDEM_CULTURA { get; set; }
    }
}
