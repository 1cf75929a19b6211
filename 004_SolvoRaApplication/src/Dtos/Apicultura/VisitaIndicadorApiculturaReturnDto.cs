/*
 * Returned form of the same figures, with Pascal-case properties bound to the upper-case keys that
 * VisitaIndicadorApiculturaDto uses as property names. Every figure is nullable, so a figure that
 * was not recorded serializes as null rather than zero.
 */
using SolvoRa.Application.Requests;
using System;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Apicultura
{
    public class VisitaIndicadorApiculturaReturnDto : BaseDto
    {

        /// <summary>
        /// COD_VISITA is a non-nullable Guid here, so it is always written and never accepts the
        /// int form used by the other shape.
        /// </summary>
        [JsonPropertyName("COD_VISITA")]
        public Guid CodVisita { get; set; }

        [JsonPropertyName("COD_VIS_INDICADOR_APICULTURA")]
        public int? CodVisitaIndicadorApicultura { get; set; }

        [JsonPropertyName("NU_PRODUCAO_MEL")]
        public decimal? NuProducaoMel { get; set; }

        [JsonPropertyName("NU_COLMEIA_VAZIA")]
        public int? NuColmeiaVazia { get; set; }

        [JsonPropertyName("NU_PERDA_COLONIA")]
        public int? NuPerdaColonia { get; set; }

        [JsonPropertyName("NU_NINHOS")]
        public int? NuNinhos { get; set; }

        [JsonPropertyName("NU_NUCLEOS")]
        public int? NuNucleos { get; set; }

        [JsonPropertyName("NU_COLONIA_MEL")]
        public int? NuColoniaMel { get; set; }

        [JsonPropertyName("NU_COLONIA_POLEN")]
        public int? NuColoniaPolen { get; set; }

        [JsonPropertyName("NU_COLONIA_PROPOLIS")]
        public int? NuColoniaPropolis { get; set; }

        [JsonPropertyName("NU_COLONIA_GELEIA_REAL")]
        public int? NuColoniaGeleiaReal { get; set; }
    }
}
