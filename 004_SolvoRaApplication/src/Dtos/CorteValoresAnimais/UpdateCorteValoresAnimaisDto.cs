/*
 * Update payload for a category's animal value entry, with JSON keys that mostly mirror the
 * property names.
 */
using SolvoRa.Application.Requests;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.CorteValoresAnimais
{
    public class UpdateCorteValoresAnimaisDto : RequestBase
    {
        [JsonPropertyName("COD_VALORES_ANIMAIS")]
        public int? CodValoresAnimais { get; set; }

        /// <summary>
        /// The JSON key is COD_CATEGORIA_ANIMAL, not the property name, so clients must send that
        /// key for the category to bind.
        /// </summary>
        [JsonPropertyName("COD_CATEGORIA_ANIMAL")]
        public Guid CodCorteAnimalCategoria { get; set; }

        /// <summary>
        /// Not nullable, so an omitted VLR_UNITARIO binds as 0.
        /// </summary>
        [JsonPropertyName("VLR_UNITARIO")]
        public decimal VlrUnitario { get; set; }

        [JsonPropertyName("NU_VIDA_UTIL")]
        public int? NuVidaUtil { get; set; }

        [JsonPropertyName("COD_PROPRIEDADE")]
        public Guid? CodPropriedade { get; set; }

        [JsonPropertyName("PESO_MEDIO_CATEGORIA")]
        public decimal? PesoMedioCategoria { get; set; }

        [JsonPropertyName("VLR_MEDIO_CATEGORIA")]
        public decimal? VlrMedioCategoria { get; set; }

        [JsonPropertyName("COD_VISITA")]
        public Guid? CodVisita { get; set; }

        [JsonPropertyName("UNIDADE")]
        public string? Unidade { get; set; }
    }
}
