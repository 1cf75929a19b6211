/*
 * Visit column item carrying the sale lines to save and the Guids listed under
 * REMOVED_VENDA_OLERICULTURA.
 */
using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Olericultura
{
    public class OleVendaTelaDto: Visita.VisitaColunaItemDto
    {
        [JsonPropertyName("VENDA_OLERICULTURA")]
        public ICollection<OleVendaDto> VENDA_OLERICULTURA { get; set; }

        [JsonPropertyName("REMOVED_VENDA_OLERICULTURA")]
        public ICollection<Guid> REMOVED_VENDA_OLERICULTURA { get; set; }

    }
}
