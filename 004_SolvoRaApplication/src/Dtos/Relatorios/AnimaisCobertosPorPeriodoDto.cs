/*
 * Holds one row per cobertura in a period: the animal's tag, name and category, the cobertura type
 * and reprodutor as text, and the cobertura date. Every value is nullable, so a missing JSON field
 * deserializes to null. The Description texts supply the grid captions.
 */
using System.ComponentModel;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Relatorios;

public class AnimaisCobertosPorPeriodoDto
{
    [JsonPropertyName("DSC_IDENTIFICACAO")]
    [Description("Nº BRINCO")]
    public string? DSC_IDENTIFICACAO { get; set; }

    [JsonPropertyName("NM_ANIMAL")]
    [Description("NOME DO ANIMAL")]
    public string? NM_ANIMAL { get; set; }

    [JsonPropertyName("CATEGORIA_ANIMAL")]
    [Description("CATEGORIA")]
    public string? CATEGORIA_ANIMAL { get; set; }

    [JsonPropertyName("TIPO_COBERTURA")]
    [Description("TIPO DE COBERTURA")]
    public string? TIPO_COBERTURA { get; set; }

    [JsonPropertyName("REPRODUTOR")]
    [Description("REPRODUTOR")]
    public string? REPRODUTOR { get; set; }

    [JsonPropertyName("DATA_COBERTURA")]
    [Description("DATA DA COBERTURA")]
    public DateTime? DATA_COBERTURA { get; set; }
}
