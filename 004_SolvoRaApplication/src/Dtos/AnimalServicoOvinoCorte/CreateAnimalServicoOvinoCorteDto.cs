/*
 * Creation request whose COD_PROPRIEDADE, COD_ESPECIE and DAT_ENTRADA are non-nullable, so when
 * one of those keys is absent the property keeps its type's default instead of null. FlgSexo is a
 * non-nullable string without an initializer, so it stays null unless the JSON supplies it.
 */
using SolvoRa.Application.Requests;
using System;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.AnimalServicoOvinoCorte
{
    public class CreateAnimalServicoOvinoCorteDto : RequestBase
    {
        [JsonPropertyName("COD_PROPRIEDADE")]
        public Guid CodPropriedade { get; set; }

        [JsonPropertyName("COD_ESPECIE")]
        public Guid CodEspecie { get; set; }     

        [JsonPropertyName("DAT_ENTRADA")]
        public DateTime DatEntrada { get; set; }

        [JsonPropertyName("DAT_SAIDA")]
        public DateTime? DatSaida { get; set; }

        [JsonPropertyName("FLG_SEXO")]
        public string FlgSexo { get; set; }

        [JsonPropertyName("NM_ANIMAL")]
        public string? NmAnimal { get; set; }

        [JsonPropertyName("VIDA_UTIL")]
        public int? VidaUtil { get; set; }

        [JsonPropertyName("VALOR")]
        public decimal? Valor { get; set; } 
    }
}
