/*
 * Output shape for an Acao history entry, written by System.Text.Json under upper-case keys. Only
 * the history code is a nullable integer; the meta, tipo and acao references are Guids.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Planejamento;

public class AcaoHisReturnDto : BaseReturnDto
{
    [JsonPropertyName("COD_ACAO_HIS")]
    public int? CodAcaoHis { get; set; }
    
    [JsonPropertyName("COD_META")]
    public Guid CodMeta { get; set; }
    
    [JsonPropertyName("COD_TIPO_ACAO")]
    public Guid CodTipoAcao { get; set; }
    
    [JsonPropertyName("COD_ACAO")]
    public Guid CodAcao { get; set; }
    
    [JsonPropertyName("FLG_EXECUTADO")]
    public bool FlgExecutado { get; set; }

}
