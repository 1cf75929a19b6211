/*
 * Municipality list item for a state lookup, holding only the name.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Endereco
{
    public class MunicipioReturnByUfDto : BaseReturnDto
    {
        [JsonPropertyName("NOM_MUNICIPIO")]
        public string NomMunicipio { get; set; }
    }
}
