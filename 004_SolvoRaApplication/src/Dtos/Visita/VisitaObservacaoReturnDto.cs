/*
 * Observation read model that pairs each link Guid with a nested return DTO for the item, user,
 * visit and column, plus the text, the dates and the int codes. A second, minimal type carries
 * only a row Guid and a name.
 */
using SolvoRa.Application.Dtos.Common;
using SolvoRa.Application.Dtos.Usuario;
using SolvoRa.Application.Requests;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Visita
{
    public class VisitaObservacaoReturnDto : BaseReturnDto
    {
        [JsonPropertyName("DAT_LEITURA")]
        public DateTime? DatLeitura { get; set; }

        [JsonPropertyName("DAT_OBSERVACAO")]
        public DateTime? DatObservacao { get; set; }

        [JsonPropertyName("COD_ITEM")]
        public Guid? CodItem { get; set; }

        /// <summary>
        /// The nested DTOs have no initializer, so each stays null until assigned and is then
        /// written as JSON null under default serializer options.
        /// </summary>
        [JsonPropertyName("ITEM")]
        public ItemReturnDto Item { get; set; }

        [JsonPropertyName("COD_USUARIO")]
        public Guid? CodUsuario { get; set; }

        [JsonPropertyName("USUARIO")]
        public UsuarioReturnDto Usuario { get; set; }

        [JsonPropertyName("COD_VISITA")]
        public Guid? CodVisita { get; set; }

        [JsonPropertyName("VISITA")]
        public VisitaReturnDto Visita { get; set; }

        [JsonPropertyName("COD_VISITA_COLUNA")]
        public Guid? CodVisitaColuna { get; set; }

        [JsonPropertyName("VISITA_COLUNA")]
        public VisitaColunaReturnDto VisitaColuna { get; set; }

        [JsonPropertyName("COD_ORI_VISITA_COLUNA")]
        public Int32? CodOriVisitaColuna { get; set; }

        [JsonPropertyName("COD_VISITA_OBSERVACAO")]
        public int? CodVisitaObservacao { get; set; }

        [JsonPropertyName("DSC_OBSERVACAO")]
        public string? DscObservacao { get; set; }

    }

    /// <summary>
    /// Carries only a RowId and a nullable name, under the RowId and DSC_NOME keys.
    /// </summary>
    public class VisitaObservacaoUsuarioChatDto
    {
        [JsonPropertyName("RowId")]
        public Guid RowId { get; set; }

        [JsonPropertyName("DSC_NOME")]
        public string? DSC_NOME { get; set; }
    }
}
