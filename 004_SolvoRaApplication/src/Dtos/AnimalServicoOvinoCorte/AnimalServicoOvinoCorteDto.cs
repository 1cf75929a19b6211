/*
 * Returned shape that keeps Pascal-case C# names while JsonPropertyName binds each one to an
 * upper-case JSON key. Its keys match those of AnimalServicoCorteDto, so clients see the same JSON
 * keys from both types.
 */
using SolvoRa.Application.Requests;
using SolvoRa.Domain.Utilities;
using Newtonsoft.Json;
using System;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.AnimalServicoOvinoCorte
{
    public class AnimalServicoOvinoCorteDto : BaseReturnDto
    {
        [JsonPropertyName("COD_CORTE_ANIMAL_SERVICO")]
        public int? CodOvCorteAnimalServico { get; set; }

        [JsonPropertyName("COD_PROPRIEDADE")]
        public Guid CodPropriedade { get; set; }

        [JsonPropertyName("COD_ESPECIE")]
        public Guid CodEspecie { get; set; }

        [JsonPropertyName("NM_ANIMAL")]
        public string? NmAnimal { get; set; }

        [JsonPropertyName("FLG_SEXO")]
        public string? FlgSexo { get; set; }

        [JsonPropertyName("DAT_ENTRADA")]
        public DateTime DatEntrada { get; set; }

        [JsonPropertyName("DAT_SAIDA")]
        public DateTime? DatSaida { get; set; }

        [JsonPropertyName("VIDA_UTIL")]
        public int? VidaUtil { get; set; }

        [JsonPropertyName("VALOR")]
        public decimal? Valor { get; set; }

        /// <summary>
        /// These flags have no converter attribute, so System.Text.Json reads and writes them as
        /// plain JSON true or false, and a value in any other form fails deserialization.
        /// </summary>
        [JsonPropertyName("FLG_ANIMAL_MORTO")]
        public bool FlgAnimalMorto { get; set; }

        [JsonPropertyName("FLG_ANIMAL_VENDIDO")]
        public bool FlgAnimalVendido { get; set; }

        [JsonPropertyName("FLG_ANIMAL_ABATE")]
        public bool FlgAnimalAbate { get; set; }
    }
}
