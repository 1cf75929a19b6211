/*
 * Request built on the update request, so it accepts every creation key plus three nullable flags
 * and DAT_EXCLUSAO. Unlike the cattle update request, these flags carry no converter and use
 * default bool parsing.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.AnimalServicoOvinoCorte
{
    public class MovimentarAnimalServicoOvinoCorteDto : UpdateAnimalServicoOvinoCorteDto
    {
        [JsonPropertyName("FLG_ANIMAL_MORTO")]
        public bool? FLG_ANIMAL_MORTO { get; set; }

        [JsonPropertyName("FLG_ANIMAL_ABATE")]
        public bool? FLG_ANIMAL_ABATE { get; set; }

        [JsonPropertyName("FLG_ANIMAL_VENDIDO")]
        public bool? FLG_ANIMAL_VENDIDO { get; set; }

        [JsonPropertyName("DAT_EXCLUSAO")]
        public DateTime? DAT_EXCLUSAO { get; set; }
    }
}
