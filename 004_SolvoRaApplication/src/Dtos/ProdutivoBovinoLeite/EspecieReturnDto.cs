/*
 * Return shape of an Especie, mapping code and description to uppercase JSON keys on top of
 * BaseReturnDto; AnimalReturnDto embeds it.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.ProdutivoBovinoLeite
{
    public class EspecieReturnDto : BaseReturnDto
    {
        [JsonPropertyName("COD_ESPECIE")]
        public int? CodEspecie { get; set; }

        [JsonPropertyName("DSC_ESPECIE")]
        public string DscEspecie { get; set; }
    }
}
