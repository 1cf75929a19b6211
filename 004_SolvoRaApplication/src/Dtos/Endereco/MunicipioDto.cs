/*
 * Municipality with its state number NUM_UF and a nested UnidadeFederacaoDto that carries a NUM_UF
 * of its own.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Endereco
{
    public class MunicipioDto : BaseDto
    {
        [JsonPropertyName("COD_MUNICIPIO")]
        public int COD_MUNICIPIO { get; set; }

        [JsonPropertyName("NOM_MUNICIPIO")]
        public string NOM_MUNICIPIO { get; set; }

        /// <summary>
        /// Nullable here, while UnidadeFederacaoDto.NUM_UF is a plain int.
        /// </summary>
        [JsonPropertyName("NUM_UF")]
        public int? NUM_UF { get; set; }

        [JsonPropertyName("UNIDADE_FEDERACAO")]
        public UnidadeFederacaoDto UNIDADE_FEDERACAO { get; set; }
    }
}
