/*
 * Shape with three nullable members and no JsonPropertyName attributes, so its keys come from the
 * property names.
 */
using SolvoRa.Application.Requests;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.CentralMensagens
{
    public class CmsTipoMensagemDto : BaseDto
    {
        public int? COD_CMS_TIPO_MENSAGEM { get; set; }

        public string? DSC_TIPO_MENSAGEM { get; set; }

        public string? CSS_CLASS { get; set; }
    }
}
