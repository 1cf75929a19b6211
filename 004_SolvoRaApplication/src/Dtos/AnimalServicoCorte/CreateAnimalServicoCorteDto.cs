/*
 * Request body for creating a record, inheriting RequestBase and binding each property to the same
 * upper-case keys the returned shape uses. Every member is nullable, so a missing key deserializes
 * to null and can be told apart from a supplied default value.
 */
using SolvoRa.Application.Requests;
using System;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.AnimalServicoCorte
{
    public class CreateAnimalServicoCorteDto : RequestBase
    {
        [JsonPropertyName("COD_PROPRIEDADE")]
        public Guid? COD_PROPRIEDADE { get; set; }

        [JsonPropertyName("COD_ESPECIE")]
        public Guid? COD_ESPECIE { get; set; }

        [JsonPropertyName("NM_ANIMAL")]
        public string? NM_ANIMAL { get; set; }

        [JsonPropertyName("FLG_SEXO")]
        public string? FLG_SEXO { get; set; }

        [JsonPropertyName("DAT_ENTRADA")]
        public DateTime? DAT_ENTRADA { get; set; }

        [JsonPropertyName("DAT_SAIDA")]
        public DateTime? DAT_SAIDA { get; set; }

        [JsonPropertyName("VIDA_UTIL")]
        public int? VIDA_UTIL { get; set; }

        [JsonPropertyName("VALOR")]
        public decimal? VALOR { get; set; }
    }
}
