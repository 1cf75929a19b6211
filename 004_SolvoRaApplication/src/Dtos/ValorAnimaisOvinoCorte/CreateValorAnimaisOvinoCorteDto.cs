/*
 * Request body for creating a value record: whole-number amounts and optional category and
 * property Guids, each bound to a fixed upper-case JSON name.
 */
using SolvoRa.Application.Requests;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.ValorAnimaisOvinoCorte
{
    public class CreateValorAnimaisOvinoCorteDto : RequestBase
    {
        /// <summary>
        /// Held as int, while the returned DTO holds this as decimal; System.Text.Json will not
        /// bind a JSON number with a fraction, such as 12.5, to an int property.
        /// </summary>
        [JsonPropertyName("VLR_UNITARIO")]
        public int VLR_UNITARIO { get; set; }

        [JsonPropertyName("COD_CATEGORIA_ANIMAL")]
        public Guid? COD_CATEGORIA_ANIMAL { get; set; }

        [JsonPropertyName("NU_VIDA_UTIL")]
        public int NU_VIDA_UTIL { get; set; }

        [JsonPropertyName("COD_PROPRIEDADE")]
        public Guid? COD_PROPRIEDADE { get; set; }

        [JsonPropertyName("PESO_MEDIO_CATEGORIA")]
        public int PESO_MEDIO_CATEGORIA { get; set; }

        [JsonPropertyName("VLR_MEDIO_CATEGORIA")]
        public int VLR_MEDIO_CATEGORIA { get; set; }
    }
}
