/*
 * Request built on RequestBase carrying a COD_SAFRA Guid, an optional COD_TALHAO_CULTURA, and
 * NU_PRODUCAO, which is 0 when the JSON omits it.
 */
using SolvoRa.Application.Requests;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Safra;

public class UpdateResultadosAnoSafraDto : RequestBase
{
    [JsonPropertyName("COD_SAFRA")]
    public Guid COD_SAFRA { get; set; }

    [JsonPropertyName("COD_TALHAO_CULTURA")]
    public Guid? COD_TALHAO_CULTURA { get; set; }

    [JsonPropertyName("NU_PRODUCAO")]
    public decimal NU_PRODUCAO { get; set; }
}
