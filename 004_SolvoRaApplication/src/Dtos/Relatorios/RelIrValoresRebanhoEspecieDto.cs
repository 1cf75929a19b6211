/*
 * One species row of herd values: category name, quantity, unit value, total value and useful
 * life, with every figure nullable.
 */
using System.ComponentModel;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Relatorios;

public class RelIrValoresRebanhoEspecieDto
{
    /// <summary>
    /// default! leaves NM_ESPECIE null at construction despite its non-nullable type.
    /// </summary>
    [JsonPropertyName("NM_ESPECIE")]
    [Description("Categoria")]
    public string NM_ESPECIE { get; set; } = default!;

    [JsonPropertyName("QUANTIDADE")]
    [Description("Quantidade")]
    public decimal? QUANTIDADE { get; set; } = null;

    [JsonPropertyName("VALOR_UNITARIO")]
    [Description("Valor unitário")]
    public decimal? VALOR_UNITARIO { get; set; } = null;

    /// <summary>
    /// Stored as given, not computed from QUANTIDADE times VALOR_UNITARIO.
    /// </summary>
    [JsonPropertyName("VALOR_TOTAL")]
    [Description("Valor Total")]
    public decimal? VALOR_TOTAL { get; set; } = null;

    [JsonPropertyName("VIDA_UTIL")]
    [Description("Vida Útil")]
    public decimal? VIDA_UTIL { get; set; }

}
