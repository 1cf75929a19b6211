/*
 * Output shape for a SWOT entry, written under upper-case keys. Beside the Guid codes it can carry
 * the full factor-type and Planejamento objects, which serialize as nested JSON, or as null when
 * unset. CodAnaliseSwot is a plain int, so it writes 0 when unset.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Planejamento
{
    public class AnaliseSwotReturnDto : BaseDto
    {
        [JsonPropertyName("COD_ANALISE_SWOT")]
        public int CodAnaliseSwot { get; set; }
        
        [JsonPropertyName("COD_TIPO_FATOR_SWOT")]
        public Guid? CodTipoFatorSwot { get; set; }
        
        [JsonPropertyName("TIPO_FATOR_SWOT")]
        public TipoFatorSwotReturnDto TipoFatorSwot { get; set; }
        
        [JsonPropertyName("COD_PLANEJAMENTO")]
        public Guid? CodPlanejamento { get; set; }
        
        [JsonPropertyName("PLANEJAMENTO")]
        public PlanejamentoReturnDto Planejamento { get; set; }
        
        [JsonPropertyName("DSC_ANALISE_SWOT")]
        public string DscAnaliseSwot { get; set; }
    }
}
