/*
 * Nested type shape that CmsMensagemDto resolves to. Unlike CmsTipoMensagemReturnDto, every member
 * here is nullable, so a missing key leaves null.
 */
using SolvoRa.Application.Requests;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.CmsDestinatario
{
    public class CmsTipoMensagemDto : BaseDto
    {
        [JsonPropertyName("COD_CMS_TIPO_MENSAGEM")]
        public int? CodCmsTipoMensagem { get; set; }

        [JsonPropertyName("DSC_TIPO_MENSAGEM")]
        public string? DscTipoMensagem { get; set; }

        [JsonPropertyName("CSS_CLASS")]
        public string? CssClass { get; set; }
    }
}
