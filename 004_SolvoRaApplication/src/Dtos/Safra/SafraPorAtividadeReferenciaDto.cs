/*
 * Holds the same eight JSON keys and value types as SafraListReturnDto, but names each property
 * after its key, so one payload binds to either type.
 */
using System;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Safra
{
    public class SafraPorAtividadeReferenciaDto : BaseDto
    {
        /// <summary>
        /// Only COD_SAFRA can be null; a Guid or date missing from the JSON is read back as its
        /// default value.
        /// </summary>
        [JsonPropertyName("COD_SAFRA")]
        public int? COD_SAFRA { get; set; }

        [JsonPropertyName("COD_ATIVIDADE")]
        public Guid COD_ATIVIDADE { get; set; }

        [JsonPropertyName("COD_REGIONAL")]
        public Guid COD_REGIONAL { get; set; }

        [JsonPropertyName("COD_CULTURA")]
        public Guid COD_CULTURA { get; set; }

        [JsonPropertyName("DSC_SAFRA")]
        public string DSC_SAFRA { get; set; }

        [JsonPropertyName("DAT_INICIAL")]
        public DateTime DAT_INICIAL { get; set; }

        [JsonPropertyName("DAT_FINAL")]
        public DateTime DAT_FINAL { get; set; }

        [JsonPropertyName("NM_CULTURA")]
        public string NM_CULTURA { get; set; }
    }
}
