/*
 * Output shape for a SWOT history entry, written under upper-case keys. The entry code stays a
 * nullable integer, while the factor type, Planejamento and Planejamento history references are
 * nullable Guids, so an unset reference is written as null.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Planejamento
{
    public class AnaliseSwotHisReturnDto : BaseDto
    {
        [JsonPropertyName("COD_ANALISE_SWOT")]
        public int? CodAnaliseSwot { get; set; }
        
        [JsonPropertyName("COD_TIPO_FATOR_SWOT")]
        public Guid? CodTipoFatorSwot { get; set; }
        
        [JsonPropertyName("COD_PLANEJAMENTO")]
        public Guid? CodPlanejamento { get; set; }
        
        [JsonPropertyName("DSC_ANALISE_SWOT")]
        public string DscAnaliseSwot { get; set; }
        
        [JsonPropertyName("COD_PLANEJAMENTO_HIS")]
        public Guid? CodPlanejamentoHis { get; set; }
    }
}
