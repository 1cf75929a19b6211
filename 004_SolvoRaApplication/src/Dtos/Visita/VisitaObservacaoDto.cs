/*
 * Observation record keyed by ints throughout, carrying its text, an observation timestamp and a
 * read timestamp; every link is optional.
 */
using System;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Visita
{

    public class VisitaObservacaoDto : BaseDto
    {
        [JsonPropertyName("COD_VISITA_OBSERVACAO")]
        public int COD_VISITA_OBSERVACAO { get; set; }

        /// <summary>
        /// User, visit, item and column links are ints here, while VisitaObservacaoResultDto
        /// carries the same JSON names as Guids, so a single payload cannot bind to both.
        /// </summary>
        [JsonPropertyName("COD_USUARIO")]
        public int? COD_USUARIO { get; set; }

        [JsonPropertyName("COD_VISITA")]
        public int? COD_VISITA { get; set; }

        [JsonPropertyName("COD_ITEM")]
        public int? COD_ITEM { get; set; }

        [JsonPropertyName("COD_VISITA_COLUNA")]
        public int? COD_VISITA_COLUNA { get; set; }

        [JsonPropertyName("DSC_OBSERVACAO")]
        public string? DSC_OBSERVACAO { get; set; }

        [JsonPropertyName("DAT_OBSERVACAO")]
        public DateTime? DAT_OBSERVACAO { get; set; }

        [JsonPropertyName("DAT_LEITURA")]
        public DateTime? DAT_LEITURA { get; set; }
    }
}
