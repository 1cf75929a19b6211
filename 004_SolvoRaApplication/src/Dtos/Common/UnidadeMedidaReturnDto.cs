/*
 * Returns a unit of measure with PascalCase properties under the same keys UnidadeMedidaDto uses
 * as names. It extends BaseDto and adds a list of conversions.
 */
using System.Text.Json.Serialization;
using SolvoRa.Domain.Entities.Common;

namespace SolvoRa.Application.Dtos.Common;

public class UnidadeMedidaReturnDto: BaseDto
{
    [JsonPropertyName("CD_UNIDADE_MEDIDA")]
    public int CodUnidadeMedida {get;set;}
    
    [JsonPropertyName("NM_UNIDADE_MEDIDA")]
    public string NmUnidadeMedida {get;set;}

    [JsonPropertyName("DS_SIMBOLO")]
    public string DsSimbolo {get;set;}
    
    [JsonPropertyName("CO_UNIDADE_LANCAMENTO_REZOLVE")]
    public string CoUnidadeLancamentoRezolve {get;set;}
    
    /// <summary>
    /// The collection starts null rather than empty, so readers must check it before enumerating.
    /// </summary>
    [JsonPropertyName("CONVERSAO")]
    public ICollection<ConversaoReturnDto> Conversao { get; set; }
}
