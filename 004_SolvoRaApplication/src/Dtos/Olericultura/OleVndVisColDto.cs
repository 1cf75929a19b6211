/*
 * Link between a visit column and a sale; each side's int code is kept out of JSON, which carries
 * the Guids under COD_VISITA_COLUNA and COD_VENDA instead.
 */
using SolvoRa.Application.Dtos;
using System;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Olericultura
{
    public class OleVndVisColDto : BaseDto
    {
        [JsonPropertyName("COD_OLE_VND_VIS_COL")]
        public int? COD_OLE_VND_VIS_COL { get; set; }

        [JsonIgnore]
        [JsonPropertyName("COD_VISITA_COLUNA_INT")]
        public int COD_VISITA_COLUNA { get; set; }

        [JsonPropertyName("COD_VISITA_COLUNA")]
        public Guid COD_VISITA_COLUNA_GUID { get; set; }

        [JsonIgnore]
        [JsonPropertyName("COD_VENDA_INT")]
        public int COD_VENDA { get; set; }

        [JsonPropertyName("COD_VENDA")]
        public Guid COD_VENDA_GUID { get; set; }
    }
}
