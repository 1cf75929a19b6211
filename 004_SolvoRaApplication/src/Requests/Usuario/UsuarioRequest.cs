/*
 * Binds a user payload from upper-case JSON keys. The string fields are nullable and stay null
 * when their keys are absent.
 */
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Requests.Usuario
{

    public class UsuarioRequest : RequestBase
    {
        [JsonPropertyName("ID")]
        public Guid Id { get; set; }

        [JsonPropertyName("DSC_NOME")]
        public string? DscNome { get; set; }

        [JsonPropertyName("NUM_CPF")]
        public string? NumCpf { get; set; }

        [JsonPropertyName("EMAIL")]
        public string? Email { get; set; }

        [JsonPropertyName("PHONE_NUMBER")]
        public string? PhoneNumber { get; set; }

        [JsonPropertyName("USERNAME")]
        public string? Username { get; set; }

        /// <summary>
        /// COD_USUARIO is a long beside the Guid ID, so a user carries two identifiers of different
        /// types. Missing keys leave 0 and Guid.Empty respectively.
        /// </summary>
        [JsonPropertyName("COD_USUARIO")]
        public long CodUsuario { get; set; }
    }

}
