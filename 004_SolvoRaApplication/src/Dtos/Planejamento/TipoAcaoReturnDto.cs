/*
 * Returns an action type with its code and description. It also carries the owning property's Guid
 * key and, optionally, the nested property object.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Planejamento;

public class TipoAcaoReturnDto : BaseDto
{
    [JsonPropertyName("DSC_TIPO_ACAO")]
    public string? DscTipoAcao { get; set; }

    [JsonPropertyName("COD_TIPO_ACAO")]
    public int? CodTipoAcao { get; set; }
    
    [JsonPropertyName("COD_PROPRIEDADE")]
    public Guid? CodPropriedade { get; set; }
    
    [JsonPropertyName("PROPRIEDADE")]
    public Dtos.Propriedade.PropriedadeReturnDto? Propriedade { get; set; }
}
