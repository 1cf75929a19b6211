/*
 * Carries one safra list row. Each property maps through JsonPropertyName to an upper-case JSON
 * key, so the C# names can change without altering the JSON.
 */
using System;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Safra
{
    public class SafraListReturnDto : BaseDto
    {
        [JsonPropertyName("DSC_SAFRA")]
        public string DscSafra { get; set; }

        [JsonPropertyName("DAT_INICIAL")]
        public DateTime DatInicial { get; set; }

        [JsonPropertyName("DAT_FINAL")]
        public DateTime DatFinal { get; set; }

        [JsonPropertyName("NM_CULTURA")]
        public string NmCultura { get; set; }

        [JsonPropertyName("COD_ATIVIDADE")]
        public Guid CodAtividade { get; set; }

        [JsonPropertyName("COD_REGIONAL")]
        public Guid CodRegional { get; set; }

        [JsonPropertyName("COD_CULTURA")]
        public Guid CodCultura { get; set; }

        /// <summary>
        /// Nullable, so a row without a code keeps null here rather than 0.
        /// </summary>
        [JsonPropertyName("COD_SAFRA")]
        public int? CodSafra { get; set; }
    }
}
