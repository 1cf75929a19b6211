/*
 * Pairs a category with its animal count. NM_CATEGORIA starts as an empty string, so it is never
 * null on a new instance.
 */
using System.ComponentModel;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Relatorios;

public class RelatorioDeLotesDto
{
    [Description("QTD. ANIMAIS")]
    [JsonPropertyName("NU_ANIMAIS")]
    public int NU_ANIMAIS { get; set; }

    [Description("CATEGORIA")]
    [JsonPropertyName("NM_CATEGORIA")]
    public string NM_CATEGORIA { get; set; } = string.Empty;
}
