/*
 * Returned state holding just its abbreviation and name under the SIGLA_UF and NOME keys.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Endereco
{
    public class UnidadeFederacaoReturnDto : BaseReturnDto
    {
        [JsonPropertyName("SIGLA_UF")]
        public string SiglaUf { get; set; }

        [JsonPropertyName("NOME")]
        public string Nome { get; set; }
    }
}
