/*
 * Holds the single CO_COLUNA string value from a result.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Visita;

public class VisitaCoColunaResultDto
{
    [JsonPropertyName("CO_COLUNA")]
    public string CoColuna { get; set; }
}
