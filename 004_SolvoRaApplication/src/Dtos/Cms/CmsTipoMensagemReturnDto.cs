/*
 * Returned counterpart of CmsTipoMensagemDto. DscTipoMensagem and CssClass are declared
 * non-nullable but initialized with null!, so they hold null until assigned.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Cms
{
    public class CmsTipoMensagemReturnDto : BaseReturnDto
    {
        [JsonPropertyName("COD_CMS_TIPO_MENSAGEM")]
        public int? CodCmsTipoMensagem { get; set; }

        [JsonPropertyName("DSC_TIPO_MENSAGEM")]
        public string DscTipoMensagem { get; set; } = null!;

        [JsonPropertyName("CSS_CLASS")]
        public string CssClass { get; set; } = null!;
    }
}
