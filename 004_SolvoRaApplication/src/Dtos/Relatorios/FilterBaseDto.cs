/*
 * Base report filter carrying the COD_PROPRIEDADE Guid that the period filters inherit.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Relatorios;

public class FilterBaseDto
{
    [JsonPropertyName("COD_PROPRIEDADE")]
    public Guid COD_PROPRIEDADE { get; set; }
}
