/*
 * SWOT entry request on top of RequestBase: a numeric entry code, optional factor type and
 * planning links, and the description text.
 */
#nullable disable

using System.Text.Json.Serialization;

namespace SolvoRa.Application.Requests.AnaliseSwot;

public class AnaliseSwotRequest : RequestBase
{
    [JsonPropertyName("COD_ANALISE_SWOT")]
    public int CodAnaliseSwot { get; set; }
    [JsonPropertyName("COD_TIPO_FATOR_SWOT")]
    public Guid? CodTipoFatorSwot { get; set; }
    [JsonPropertyName("COD_PLANEJAMENTO")]
    public Guid? CodPlanejamento { get; set; }
    [JsonPropertyName("DSC_ANALISE_SWOT")]
    public string DscAnaliseSwot { get; set; }
}
