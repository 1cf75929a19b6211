/*
 * Returns a nullable COD_RACA code and the DSC_RACA text under fixed keys.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Common;

public class RacaReturnDto : BaseReturnDto
{
    [JsonPropertyName("COD_RACA")]
    public int? CodRaca { get; set; }
    
    [JsonPropertyName("DSC_RACA")]
    public string DscRaca { get; set; }
}
