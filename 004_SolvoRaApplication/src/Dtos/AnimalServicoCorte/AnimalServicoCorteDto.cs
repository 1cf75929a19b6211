/*
 * Describes one returned record as flat properties on top of whatever BaseReturnDto adds, each
 * tied to an upper-case JSON key by JsonPropertyName. Non-nullable members such as
 * COD_PROPRIEDADE, DAT_ENTRADA and the three flags always serialize a value. The nullable ones,
 * such as DAT_SAIDA and VALOR, may be written as null.
 */
using SolvoRa.Application.Requests;
using SolvoRa.Domain.Utilities;
using System;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.AnimalServicoCorte
{
    public class AnimalServicoCorteDto : BaseReturnDto
    {
        [JsonPropertyName("COD_CORTE_ANIMAL_SERVICO")]
        public int? COD_CORTE_ANIMAL_SERVICO { get; set; }

        [JsonPropertyName("COD_PROPRIEDADE")]
        public Guid COD_PROPRIEDADE { get; set; }

        [JsonPropertyName("COD_ESPECIE")]
        public Guid COD_ESPECIE { get; set; }

        [JsonPropertyName("NM_ANIMAL")]
        public string? NM_ANIMAL { get; set; }

        [JsonPropertyName("FLG_SEXO")]
        public string? FLG_SEXO { get; set; }

        [JsonPropertyName("DAT_ENTRADA")]
        public DateTime DAT_ENTRADA { get; set; }

        [JsonPropertyName("DAT_SAIDA")]
        public DateTime? DAT_SAIDA { get; set; }

        [JsonPropertyName("VIDA_UTIL")]
        public int? VIDA_UTIL { get; set; }

        [JsonPropertyName("VALOR")]
        public decimal? VALOR { get; set; }

        /// <summary>
        /// The three flags go through ConverterBoolUtilities instead of the serializer's built-in
        /// bool handling, so their JSON form is whatever that converter reads and writes.
        /// </summary>
        [JsonPropertyName("FLG_ANIMAL_MORTO")]
        [JsonConverter(typeof(ConverterBoolUtilities))]
        public bool FLG_ANIMAL_MORTO { get; set; }

        [JsonPropertyName("FLG_ANIMAL_ABATE")]
        [JsonConverter(typeof(ConverterBoolUtilities))]
        public bool FLG_ANIMAL_ABATE { get; set; }

        [JsonPropertyName("FLG_ANIMAL_VENDIDO")]
        [JsonConverter(typeof(ConverterBoolUtilities))]
        public bool FLG_ANIMAL_VENDIDO { get; set; }
    }
}
