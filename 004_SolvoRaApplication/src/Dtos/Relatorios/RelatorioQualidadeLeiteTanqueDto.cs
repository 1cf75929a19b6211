/*
 * Carries the same last-collection date and measures as RelatorioQualidadeLeiteDto, with identical
 * JSON keys, but without NM_ANIMAL, so a row is not tied to a named animal. Every field is
 * nullable, so any measure may be missing.
 */
using System;
using System.Text.Json.Serialization;
using System.ComponentModel;

namespace SolvoRa.Application.Dtos.Relatorios
{
    public class RelatorioQualidadeLeiteTanqueDto
    {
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
