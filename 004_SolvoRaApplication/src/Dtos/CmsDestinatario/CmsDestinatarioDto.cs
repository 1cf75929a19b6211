/*
 * Record that nests the full CmsMensagemDto from its own namespace under CMS_MENSAGEM. Its dates
 * use DateTimeOffset, so the offset written with each DAT_ENVIO or DAT_VISUALIZACAO survives a
 * round trip.
 */
using SolvoRa.Application.Dtos.CentralMensagens;
using SolvoRa.Application.Requests;
using System;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.CmsDestinatario
{
    public class CmsDestinatarioDto : BaseDto
    {
        [JsonPropertyName("COD_CMS_DESTINATARIO")]
        public int? CodCmsDestinatario { get; set; }

        /// <summary>
        /// COD_CMS_MENSAGEM is a Guid here but an int? in CmsMensagemDto, so the two members cannot
        /// be compared or copied directly.
        /// </summary>
        [JsonPropertyName("COD_CMS_MENSAGEM")]
        public Guid CodCmsMensagem { get; set; }

        [JsonPropertyName("COD_USUARIO_DESTINATARIO")]
        public Guid CodUsuarioDestinatario { get; set; }

        [JsonPropertyName("DAT_ENVIO")]
        public DateTimeOffset DatEnvio { get; set; }

        [JsonPropertyName("DAT_VISUALIZACAO")]
        public DateTimeOffset? DatVisualizacao { get; set; }

        [JsonPropertyName("COD_PROPRIEDADE")]
        public Guid? COD_PROPRIEDADE { get; set; }

        [JsonPropertyName("CMS_MENSAGEM")]
        public virtual CmsMensagemDto? CodCmsMensagemNavigation { get; set; }
    }
}
