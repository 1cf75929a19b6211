/*
 * Olericultura sale line: unit value and quantity, with the type, item and unit of measure each
 * held twice, as an internal int and as a Guid exposed in JSON.
 */
using SolvoRa.Application.Dtos;
using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Olericultura
{
    public class OleVendaDto : BaseDto
    {
        [JsonPropertyName("COD_VENDA")]
        public int? COD_VENDA { get; set; }

        [JsonPropertyName("VALOR_UNITARIO")]
        public decimal VALOR_UNITARIO { get; set; }

        [JsonPropertyName("QUANTIDADE")]
        public decimal QUANTIDADE { get; set; }

        /// <summary>
        /// JsonIgnore keeps this int out of JSON in both directions, so the COD_TIPO_HORTALICA key
        /// reads and writes the Guid below; the other two int codes work the same way.
        /// </summary>
        [JsonIgnore]
        [JsonPropertyName("COD_TIPO_HORTALICA_INT")]
        public int COD_TIPO_HORTALICA { get; set; }

        [JsonPropertyName("COD_TIPO_HORTALICA")]
        public Guid COD_TIPO_HORTALICA_GUID { get; set; }

        [JsonIgnore]
        [JsonPropertyName("COD_HORTALICA_INT")]
        public int COD_HORTALICA { get; set; }

        [JsonPropertyName("COD_HORTALICA")]
        public Guid COD_HORTALICA_GUID { get; set; }

        [JsonIgnore]
        [JsonPropertyName("COD_UNIDADE_MEDIDA_INT")]
        public int COD_UNIDADE_MEDIDA { get; set; }

        [JsonPropertyName("COD_UNIDADE_MEDIDA")]
        public Guid COD_UNIDADE_MEDIDA_GUID { get; set; }

        [JsonIgnore]
        public ICollection<OleVndVisColDto> OleVndVisColDto { get; set; } = new List<OleVndVisColDto>();
    }
}
