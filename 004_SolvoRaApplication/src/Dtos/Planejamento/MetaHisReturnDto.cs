/*
 * Output shape for a Meta history entry, written by System.Text.Json under upper-case keys. It
 * mirrors MetaReturnDto's scalar fields without the nested objects or the derived ACOES_PLANEJADAS
 * list. It adds a Meta history code and a Planejamento history code, and its COD_META is a Guid
 * rather than an integer.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Planejamento
{
    public class MetaHisReturnDto : BaseDto
    {

        [JsonPropertyName("COD_META_HIS")]
        public int? CodMetaHis { get; set; }

        [JsonPropertyName("COD_META")]
        public Guid CodMeta { get; set; }

        [JsonPropertyName("COD_TALHAO")]
        public Guid? CodTalhao { get; set; }
        
        [JsonPropertyName("COD_INDICADOR")]
        public Guid CodIndicador { get; set; }
        
        [JsonPropertyName("COD_PLANEJAMENTO")]
        public Guid CodPlanejamento { get; set; }
        
        [JsonPropertyName("COD_SAFRA")]
        public Guid? CodSafra { get; set; }
        
        [JsonPropertyName("VLR_ATUAL")]
        public decimal VlrAtual { get; set; }
        
        [JsonPropertyName("VLR_PLANEJADO")]
        public decimal VlrPlanejado { get; set; }
        
        /// <summary>
        /// This value is nullable, unlike the current and planned values. A Meta with nothing
        /// executed therefore serializes VLR_EXECUTADO as null rather than 0.
        /// </summary>
        [JsonPropertyName("VLR_EXECUTADO")]
        public decimal? VlrExecutado { get; set; }
        
        [JsonPropertyName("DAT_INICIO")]
        public DateTime DatInicio { get; set; }
        
        /// <summary>
        /// The start date is required and the end date is not, so an open Meta writes DAT_TERMINO
        /// as null.
        /// </summary>
        [JsonPropertyName("DAT_TERMINO")]
        public DateTime? DatTermino { get; set; }
        
        [JsonPropertyName("DSC_JUSTIFICATIVA")]
        public string? DscJustificativa { get; set; }

        [JsonPropertyName("COD_PLANEJAMENTO_HIS")]
        public Guid? CodPlanejamentoHis { get; set; }

        /// <summary>
        /// The array is stored as given and written as null when never set.
        /// </summary>
        [JsonPropertyName("ACOES_EXECUTADAS")]
        public string[] AcoesExecutadas { get; set; }
    }
}
