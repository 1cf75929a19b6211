/*
 * Nested shape for one CMS_MENSAGEM that mixes upper-case keys bound to Pascal-case properties
 * with a few properties named in upper case. Its CmsTipoMensagemDto resolves to the class in this
 * same namespace, not the one in CentralMensagens, because that namespace is not imported here.
 */
using SolvoRa.Application.Requests;
using SolvoRa.Domain.Entities.CentralMensagens;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.CmsDestinatario
{
    public class CmsMensagemDto : BaseDto
    {
        [JsonPropertyName("COD_CMS_MENSAGEM")]
        public int? CodCmsMensagem { get; set; }

        [JsonPropertyName("CMS_TIPO_MENSAGEM")]
        public CmsTipoMensagemDto? CodCmsTipoMensagemNavigation { get; set; }

        [JsonPropertyName("COD_CMS_GRUPO_MENSAGEM")]
        public Guid CodCmsGrupoMensagem { get; set; }

        [JsonPropertyName("COD_CMS_TIPO_MENSAGEM")]
        public Guid CodCmsTipoMensagem { get; set; }

        [JsonPropertyName("COD_REMETENTE")]
        public Guid? CodRemetente { get; set; }

        [JsonPropertyName("COD_VISITA_COLUNA")]
        public Guid? CodVisitaColuna { get; set; }

        [JsonPropertyName("DSC_CONTEUDO")]
        public string? DscConteudo { get; set; }

        /// <summary>
        /// DscTitulo is the only non-nullable string and has no initializer, so it stays null
        /// unless the JSON supplies it.
        /// </summary>
        [JsonPropertyName("DSC_TITULO")]
        public string DscTitulo { get; set; }

        [JsonPropertyName("DSC_REMETENTE")]
        public string? DscRemetente { get; set; }

        [JsonPropertyName("ICONE")]
        public string? Icone { get; set; }

        [JsonPropertyName("LINK")]
        public string? Link { get; set; }

        [JsonPropertyName("COD_VISITA_OBSERVACAO")]
        public Guid? CodVisitaObservacao { get; set; }

        [JsonPropertyName("VISITA_OBSERVACAO")]
        public string? VISITA_OBSERVACAO { get; set; }
        /// <summary>
        /// This member holds a domain entity type rather than a DTO, so its JSON under
        /// CMS_VERIFICACAO_DATAQUALITY follows that entity's own public properties and attributes.
        /// </summary>
        [JsonPropertyName("CMS_VERIFICACAO_DATAQUALITY")]
        public virtual CmsVerificacaoDataquality? CmsVerificacaoDataquality { get; set; }

        [JsonPropertyName("COD_PROPRIEDADE")]
        public Guid? COD_PROPRIEDADE { get; set; }

        [JsonPropertyName("NM_IMOVEL")]
        public string? NM_IMOVEL { get; set; }
    }
}
