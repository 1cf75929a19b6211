/*
 * Binds a FinalizarVinculoRequest payload from upper-case JSON keys onto three properties of a
 * RequestBase subclass.
 */
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Requests.Propriedade
{

    public class FinalizarVinculoRequest : RequestBase
    {
        [JsonPropertyName("DAT_SOLICITACAO")]
        public DateTime datSolicitacao { get; set; }

        [JsonPropertyName("COD_PROPRIEDADE")]
        public Guid codPropriedade { get; set; }

        /// <summary>
        /// Defaults to an empty string, so an absent DSC_MOTIVO yields "" rather than null.
        /// </summary>
        [JsonPropertyName("DSC_MOTIVO")]
        public string dscMotivo { get; set; } = string.Empty;
    }

}
