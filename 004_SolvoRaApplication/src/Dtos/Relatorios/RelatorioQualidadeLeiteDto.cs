/*
 * Report row with NM_ANIMAL, the date of the last collection, and four nullable decimal measures:
 * VLR_CCS, VLR_CBT, VLR_GORDURA and VLR_PROTEINA. RelatorioQualidadeLeiteTanqueDto has the same
 * fields and keys except NM_ANIMAL.
 */
using System;
using System.Text.Json.Serialization;
using System.ComponentModel;

namespace SolvoRa.Application.Dtos.Relatorios
{
    public class RelatorioQualidadeLeiteDto
    {
        [JsonPropertyName("NM_ANIMAL")]
        [Description("NOME DO ANIMAL")]
        public string? NM_ANIMAL { get; set; }

        /// <summary>
        /// Nullable, so a row may have no collection date at all.
        /// </summary>
        [JsonPropertyName("DATA_ULTIMA_COLETA")]
        [Description("DATA ÚLTIMA COLETA")]
        public DateTime? DATA_ULTIMA_COLETA { get; set; }

        [JsonPropertyName("VLR_CCS")]
        [Description("CCS")]
        public decimal? VLR_CCS { get; set; }

        [JsonPropertyName("VLR_CBT")]
        [Description("CBT")]
        public decimal? VLR_CBT { get; set; }

        [JsonPropertyName("VLR_GORDURA")]
        [Description("GORDURA")]
        public decimal? VLR_GORDURA { get; set; }

        [JsonPropertyName("VLR_PROTEINA")]
        [Description("PROTEÍNA")]
        public decimal? VLR_PROTEINA { get; set; }
    }
}
