/*
 * Holds one row of figures on planted area, green and dry matter, and their totals and costs, all
 * as nullable decimals so an absent value stays null instead of turning into zero. Each JSON name
 * repeats its property name, which keeps these exact uppercase keys even under a serializer naming
 * policy such as camelCase.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Relatorios;

public class ProdVolComparacaoDto()
{
    [JsonPropertyName("ROWID")]
    public Guid ROWID { get; set; }

    [JsonPropertyName("NU_AREA_PLANTADA")]
    public decimal? NU_AREA_PLANTADA { get; set; }

    [JsonPropertyName("NU_MATERIA_SECA")]
    public decimal? NU_MATERIA_SECA { get; set; }

    [JsonPropertyName("NU_MATERIA_VERDE_COLHIDA")]
    public decimal? NU_MATERIA_VERDE_COLHIDA { get; set; }

    [JsonPropertyName("TOTAL_MATERIA_SECA")]
    public decimal? TOTAL_MATERIA_SECA { get; set; }

    [JsonPropertyName("FORRAGEIRA_ANUAL")]
    public decimal? FORRAGEIRA_ANUAL { get; set; }

    [JsonPropertyName("ENSILAGEM")]
    public decimal? ENSILAGEM { get; set; }

    [JsonPropertyName("VLR_TOTAL")]
    public decimal? VLR_TOTAL { get; set; }
    
    [JsonPropertyName("PRODUCAO_MATERIA_VERDE")]
    public decimal? PRODUCAO_MATERIA_VERDE { get; set; }
    
    [JsonPropertyName("CUSTO_MATERIA_VERDE")]
    public decimal? CUSTO_MATERIA_VERDE { get; set; }

    [JsonPropertyName("CUSTO_MATERIA_SECA")]
    public decimal? CUSTO_MATERIA_SECA { get; set; }
}
