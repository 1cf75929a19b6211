/*
 * Returned rainfall record; each property is bound to an upper-case JSON key, so the C# property
 * names never appear on the wire.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.ControlePluviometrico
{
    public class ControlePluviometricoDto : BaseReturnDto
    {
        [JsonPropertyName("COD_CONTROLE_PLUVIOMETRICO")]
        public int? CodControlePluviometrico { get; set; }

        /// <summary>
        /// Not nullable, so a payload without DAT_CONTROLE binds the default date rather than null.
        /// </summary>
        [JsonPropertyName("DAT_CONTROLE")]
        public DateTime DatControle { get; set; }

        [JsonPropertyName("VOLUME")]
        public decimal Volume { get; set; }

        [JsonPropertyName("COD_PROPRIEDADE")]
        public Guid? CodPropriedade { get; set; }
    }
}
