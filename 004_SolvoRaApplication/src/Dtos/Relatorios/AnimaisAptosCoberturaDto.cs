/*
 * Holds one report row with an animal's tag, name and category, its last cobertura and last parto
 * dates, and a DEL count. As the T of DxDataGridDto, the Description texts supply the column
 * captions.
 */
using System.ComponentModel;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Relatorios;

public class AnimaisAptosCoberturaDto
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

    [JsonPropertyName("ULTIMO_PARTO")]
    [Description("ÚLTIMO PARTO")]
    public DateTime? ULTIMO_PARTO { get; set; }

    /// <summary>
    /// DEL is a nullable int, so its grid dataType is "int", which is Int32 with its digits
    /// removed.
    /// </summary>
    [JsonPropertyName("DEL")]
    [Description("DEL")]
    public int? DEL { get; set; }
}
