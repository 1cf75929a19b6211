/*
 * Read model for a value record. Amounts come back as decimals and the category Guid is required,
 * while lifetime, average weight and average value stay nullable.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.ValorAnimaisOvinoCorte
{
    public class ValorAnimaisOvinoCorteDto : BaseReturnDto
    {
        /// <summary>
        /// Non-nullable, unlike the create request, so an unset value serializes as Guid.Empty
        /// rather than null.
        /// </summary>
        [JsonPropertyName("COD_CATEGORIA_ANIMAL")]
        public Guid COD_CATEGORIA_ANIMAL { get; set; }

        [JsonPropertyName("VLR_UNITARIO")]
        public decimal VLR_UNITARIO { get; set; }

        [JsonPropertyName("NU_VIDA_UTIL")]
        public int? NU_VIDA_UTIL { get; set; }

        [JsonPropertyName("COD_PROPRIEDADE")]
        public Guid? COD_PROPRIEDADE { get; set; }

        [JsonPropertyName("PESO_MEDIO_CATEGORIA")]
        public decimal? PESO_MEDIO_CATEGORIA { get; set; }

        [JsonPropertyName("VLR_MEDIO_CATEGORIA")]
        public decimal? VLR_MEDIO_CATEGORIA { get; set; }
    }
}
