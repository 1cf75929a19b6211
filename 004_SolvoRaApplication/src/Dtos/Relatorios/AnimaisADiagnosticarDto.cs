/*
 * Holds one report row about an animal: tag, name and category as text, plus last cobertura date,
 * a day count and birth date, all nullable. As the T of DxDataGridDto, each Description becomes a
 * column caption and each property type becomes its dataType.
 */
using System.ComponentModel;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Relatorios;

public class AnimaisADiagnosticarDto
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

    [JsonPropertyName("ULTIMA_COBERTURA")]
    [Description("ÚLTIMA COBERTURA")]
    public DateTime? ULTIMA_COBERTURA { get; set; }

    /// <summary>
    /// DIAS_COBERTURA is a nullable int, so its grid dataType comes out as "int", which is Int32
    /// with its digits removed.
    /// </summary>
    [JsonPropertyName("DIAS_COBERTURA")]
    [Description("DIAS DE COBERTURA")]
    public int? DIAS_COBERTURA { get; set; }

    [JsonPropertyName("DAT_NASCIMENTO")]
    [Description("Dat Nascimento")]
    public DateTime? DAT_NASCIMENTO { get; set; }
}
