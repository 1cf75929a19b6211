/*
 * Carries one set of per-visit figures without any JsonPropertyName attribute, so its JSON keys
 * come from the property names as shaped by the serializer's naming policy. COD_VISITA is an int
 * here but a Guid in VisitaIndicadorApiculturaReturnDto, so that value cannot be copied straight
 * between them.
 */
using SolvoRa.Application.Requests;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Apicultura
{
    public class VisitaIndicadorApiculturaDto : BaseDto
    {
        public int COD_VISITA { get; set; }

        public int? COD_VIS_INDICADOR_APICULTURA { get; set; }

        public decimal? NU_PRODUCAO_MEL { get; set; }

        public int? NU_COLMEIA_VAZIA { get; set; }

        public int? NU_PERDA_COLONIA { get; set; }

        public int? NU_NINHOS { get; set; }

        public int? NU_NUCLEOS { get; set; }

        public int? NU_COLONIA_MEL { get; set; }

        public int? NU_COLONIA_POLEN { get; set; }

        public int? NU_COLONIA_PROPOLIS { get; set; }

        public int? NU_COLONIA_GELEIA_REAL { get; set; }
    }
}
