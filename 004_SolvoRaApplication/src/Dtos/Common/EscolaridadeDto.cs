/*
 * Input form of an Escolaridade record: completion flag and end date, course, institution and
 * NUM_CH, plus the required integer codes of its FormacaoAcademica and Usuario. FLG_CONCLUIDO goes
 * through BoolConverterUtilities when Newtonsoft.Json handles the type.
 */
using SolvoRa.Domain.Utilities;
using Newtonsoft.Json;
using JsonConverter = Newtonsoft.Json.JsonConverterAttribute;
using System;

namespace SolvoRa.Application.Dtos.Common
{
    public class EscolaridadeDto : BaseDto
    {
        [JsonConverter(typeof(BoolConverterUtilities))]
        public bool? FLG_CONCLUIDO { get; set; }

        public DateTime? DAT_TERMINO { get; set; }

        public int COD_FORMACAO_ACADEMICA { get; set; }

        public int COD_USUARIO { get; set; }
        public int? COD_ESCOLARIDADE { get; set; }

        public int? NUM_CH { get; set; }

        public string? DSC_CURSO { get; set; }

        public string? DSC_INTITUICAO { get; set; }
    }
}
