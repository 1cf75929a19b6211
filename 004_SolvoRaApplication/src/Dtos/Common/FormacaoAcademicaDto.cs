/*
 * Input form of a FormacaoAcademica: an optional code, a description, an active flag read through
 * BoolConverterUtilities under Newtonsoft.Json, and an optional NU_ORDEM.
 */
using SolvoRa.Domain.Utilities;
using Newtonsoft.Json;
using JsonConverter = Newtonsoft.Json.JsonConverterAttribute;

namespace SolvoRa.Application.Dtos.Common
{
    public class FormacaoAcademicaDto : BaseDto
    {
        public int? COD_FORMACAO_ACADEMICA { get; set; }

        public string DSC_FORMACAO_ACADEMICA { get; set; }

        [JsonConverter(typeof(BoolConverterUtilities))]
        public bool? ST_ATIVO { get; set; }

        public int? NU_ORDEM { get; set; }
    }
}
