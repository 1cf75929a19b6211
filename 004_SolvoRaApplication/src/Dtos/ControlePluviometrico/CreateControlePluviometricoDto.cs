/*
 * Incoming rainfall record for creation, carrying the same four JSON keys as
 * ControlePluviometricoDto plus whatever RequestBase contributes.
 */
using SolvoRa.Application.Requests;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.ControlePluviometrico
{
    public class CreateControlePluviometricoDto : RequestBase
    {
        /// <summary>
        /// Nullable, so a create request can omit the code entirely.
        /// </summary>
        [JsonPropertyName("COD_CONTROLE_PLUVIOMETRICO")]
        public int? CodControlePluviometrico { get; set; }

        [JsonPropertyName("DAT_CONTROLE")]
        public DateTime DatControle { get; set; }

        [JsonPropertyName("VOLUME")]
        public decimal Volume { get; set; }

        [JsonPropertyName("COD_PROPRIEDADE")]
        public Guid? CodPropriedade { get; set; }
    }
}
