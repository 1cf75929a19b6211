/*
 * Holds two shapes of an action-plan status. One uses column-style names without attributes, the
 * other maps PascalCase properties to the same keys.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Planejamento;

public class PlanoAcaoStatusDto : BaseDto
{
    public int? COD_STATUS { get; set; }
    public string? DSC_STATUS { get; set; }
}

public class PlanoAcaoStatusReturnDto : BaseDto
{
    [JsonPropertyName("COD_STATUS")]
    public int? CodStatus {  get; set; }

    [JsonPropertyName("DSC_STATUS")]
    public string? DscStatus { get; set; }
}
