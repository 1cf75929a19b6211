/*
 * Output shape for an Acao. MetaReturnDto reads FlgExecutado, CodTipoAcao and the inherited
 * DatExclusao to build its ACOES_PLANEJADAS list. Only CodAcao is an integer code.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Planejamento;

public class AcaoReturnDto :BaseDto
{
    [JsonPropertyName("COD_META")]
    public Guid CodMeta { get; set; }
    
    [JsonPropertyName("COD_TIPO_ACAO")]
    public Guid CodTipoAcao { get; set; }
   
    [JsonPropertyName("FLG_EXECUTADO")]
    public bool FlgExecutado { get; set; }
    
    [JsonPropertyName("COD_ACAO")]
    public int? CodAcao { get; set; }
}
