/*
 * Summary row for one TALHAO, keyed by COD_TALHAO, with NU_AREA, total occupied days, empty days
 * and DIAS_SAFRA. It also holds a list of OcupacaoCulturaDto entries in CULTURAS.
 */
using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Relatorios
{
    public class RelatorioUsoAreaDto
    {
        #region FIELDS
        [JsonPropertyName("COD_TALHAO")]
        public Guid COD_TALHAO { get; set; }

        [JsonPropertyName("NM_TALHAO")]
        public string NM_TALHAO { get; set; }

        [JsonPropertyName("NU_AREA")]
        public decimal NU_AREA { get; set; }

        [JsonPropertyName("DIAS_OCUPACAO_TOTAL")]
        public int DIAS_OCUPACAO_TOTAL { get; set; }

        [JsonPropertyName("DIAS_VAZIO")]
        public int DIAS_VAZIO { get; set; }

        [JsonPropertyName("DIAS_SAFRA")]
        public int DIAS_SAFRA { get; set; }

        /// <summary>
        /// Starts as an empty list, so callers can add entries without a null check. Nothing here
        /// ties the entries' DIAS_OCUPACAO to DIAS_OCUPACAO_TOTAL.
        /// </summary>
        [JsonPropertyName("CULTURAS")]
        public List<OcupacaoCulturaDto> CULTURAS { get; set; } = new List<OcupacaoCulturaDto>();
        #endregion 
    }
}
