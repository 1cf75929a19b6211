/*
 * Flat observation row with no base class, holding Guid links, the user's display text beside the
 * user Guid, and both int and Guid identifiers.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Visita
{
    public class VisitaObservacaoResultDto
    {
        /// <summary>
        /// A nullable int code sits alongside the required RowId Guid, so a row may carry a RowId
        /// with no int code.
        /// </summary>
        [JsonPropertyName("COD_VISITA_OBSERVACAO")]
        public int? COD_VISITA_OBSERVACAO { get; set; }

        [JsonPropertyName("RowId")]
        public Guid RowId { get; set; }

        [JsonPropertyName("COD_USUARIO")]
        public Guid? COD_USUARIO { get; set; }

        [JsonPropertyName("DSC_USUARIO")]
        public string? DSC_USUARIO { get; set; }

        [JsonPropertyName("COD_VISITA")]
        public Guid? COD_VISITA { get; set; }

        [JsonPropertyName("COD_ITEM")]
        public Guid? COD_ITEM { get; set; }

        [JsonPropertyName("COD_VISITA_COLUNA")]
        public Guid? COD_VISITA_COLUNA { get; set; }

        [JsonPropertyName("DSC_OBSERVACAO")]
        public string? DSC_OBSERVACAO { get; set; }

        [JsonPropertyName("DAT_OBSERVACAO")]
        public DateTime? DAT_OBSERVACAO { get; set; }

        [JsonPropertyName("DAT_LEITURA")]
        public DateTime? DAT_LEITURA { get; set; }

        /// <summary>
        /// An int origin column code is kept next to the Guid column link, under its own JSON key.
        /// </summary>
        [JsonPropertyName("COD_ORI_VISITA_COLUNA")]
        public int? CodOriVisitaColuna { get; set; }
    }
}
