/*
 * Standalone shape with no base class, pairing a RowId and NM_ATIVIDADE with two non-nullable
 * decimal areas. The areas serialize as numbers and default to zero when their keys are missing.
 */
using System;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Atividade
{
    public class AtividadeAreaDto
    {
        [JsonPropertyName("RowId")]
        public Guid RowId { get; set; }

        [JsonPropertyName("NM_ATIVIDADE")]
        public string NM_ATIVIDADE { get; set; }

        [JsonPropertyName("NU_AREA_RESERVA_LEGAL")]
        public decimal NU_AREA_RESERVA_LEGAL { get; set; }

        [JsonPropertyName("NU_AREA_TOTAL")]
        public decimal NU_AREA_TOTAL { get; set; }
    }
}
