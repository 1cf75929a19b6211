/*
 * Holds a project's integer code, name, start, forecast end and closing dates, and description.
 * Its two status flags are read by Newtonsoft through BoolConverterUtilities.
 */
using SolvoRa.Domain.Utilities;

namespace SolvoRa.Application.Dtos.Projeto
{
    public class ProjetoDto : BaseDto
    {
        public int CD_PROJETO { get; set; }
        public string NM_PROJETO { get; set; }
        /// <summary>
        /// This converter only applies to Newtonsoft; System.Text.Json uses its own bool handling
        /// for these flags.
        /// </summary>
        [Newtonsoft.Json.JsonConverter(typeof(BoolConverterUtilities))]
        public bool? ST_ATIVO { get; set; }
        [Newtonsoft.Json.JsonConverter(typeof(BoolConverterUtilities))]
        public bool? ST_ABC_CERRADO { get; set; }
        public int? CO_PROJETO_REZOLVE { get; set; }
        public DateTime? DAT_INICIO_PROJETO { get; set; }
        public DateTime? DAT_PREVISAO_FIM_PROJETO { get; set; }
        public DateTime? DAT_ENCERRAMENTO_PROJETO { get; set; }
        public string DSC_PROJETO { get; set; }
        public int? CD_ATIVIDADE { get; set; }
    }
}
