/*
 * Holds one row per diagnosed animal: tag, name, category, cobertura date, diagnosis date and
 * diagnosis result. As the T of DxDataGridDto, the two dates become "datetime" columns and the
 * rest become "string" columns, each captioned from its Description.
 */
using System.ComponentModel;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Relatorios;

public class AnimaisDiagnosticadosPorPeriodoDto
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

    [JsonPropertyName("DATA_COBERTURA")]
    [Description("DATA DA COBERTURA")]
    public DateTime? DATA_COBERTURA { get; set; }

    [JsonPropertyName("DATA_DIAGNOSTICO")]
    [Description("DATA DO DIAGNÓSTICO")]
    public DateTime? DATA_DIAGNOSTICO { get; set; }

    /// <summary>
    /// The result is kept as text, so its grid column is typed "string".
    /// </summary>
    [JsonPropertyName("RESULTADO_DIAGNOSTICO")]
    [Description("RESULTADO DO DIAGNÓSTICO")]
    public string? RESULTADO_DIAGNOSTICO { get; set; }
}
