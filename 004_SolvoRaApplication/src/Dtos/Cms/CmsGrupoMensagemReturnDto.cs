/*
 * Returned group shape in which two keys, BASE_URL and COD_CMS_GRUPO_MENSAGEM, are each declared
 * on an upper-case property and again on a Pascal-case one marked JsonIgnore.
 */
using SolvoRa.Application.Requests;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Cms
{
    public class CmsGrupoMensagemReturnDto : BaseDto
    {
        [JsonPropertyName("BASE_URL")]
        public string? BASE_URL { get; set; }


        [JsonPropertyName("COD_CMS_GRUPO_MENSAGEM")]
        public int? COD_CMS_GRUPO_MENSAGEM { get; set; }

        [JsonPropertyName("DSC_CMS_GRUPO_MENSAGEM")]
        public string DscCmsGrupoMensagem { get; set; } = null!;

        [JsonPropertyName("ICONE")]
        public string Icone { get; set; } = null!;

        /// <summary>
        /// JsonIgnore keeps BaseUrl out of serialization, so BASE_URL is read and written only
        /// through the upper-case property. Without it, System.Text.Json would reject the two
        /// clashing names.
        /// </summary>
        [JsonIgnore]
        [JsonPropertyName("BASE_URL")]
        public string BaseUrl { get; set; } = null!;

        [JsonPropertyName("CSS_CLASS")]
        public string CssClass { get; set; } = null!;

        [JsonPropertyName("REDIRECT_TEXT")]
        public string RedirectText { get; set; } = null!;

        [JsonPropertyName("VISIBLE")]
        public bool Visible { get; set; }

        [JsonPropertyName("PERMITIR_LEITURA")]
        public bool PermitirLeitura { get; set; }

        /// <summary>
        /// Ignored like BaseUrl, so only COD_CMS_GRUPO_MENSAGEM above carries this key.
        /// </summary>
        [JsonIgnore]
        [JsonPropertyName("COD_CMS_GRUPO_MENSAGEM")]
        public int? CodCmsGrupoMensagem { get; set; }
    }
}
