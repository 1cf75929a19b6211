/*
 * Link row of three ints and two flags. The flags use BoolConverterUtilities only under
 * Newtonsoft.Json, and because there are no JsonPropertyName attributes the keys follow the
 * property names.
 */
using SolvoRa.Application.Requests;
using SolvoRa.Domain.Utilities;
using Newtonsoft.Json;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Atividade
{
    public class AtividadeItemDto : BaseDto
    {        

        public int COD_ATIVIDADE_ITEM { get; set; }

        public int COD_ATIVIDADE { get; set; }

        public int COD_ITEM { get; set; }

        [Newtonsoft.Json.JsonConverter(typeof(BoolConverterUtilities))]
        public bool FLG_RATEIO { get; set; }

        [Newtonsoft.Json.JsonConverter(typeof(BoolConverterUtilities))]
        public bool FLG_BLOQUEAR_LANCAMENTO { get; set; }

       
    }
}
