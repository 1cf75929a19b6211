/*
 * Summarises milk production per lot, with the animal count and total as numbers.
 * MEDIA_PROD_ANIMAL is a string, so the average arrives as text and cannot be summed or sorted
 * numerically without parsing.
 */
using System.ComponentModel;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Relatorios;

public class RelatorioControleLeiteiroProdTotalDto
{
    [Description("LOTE")]
    [JsonPropertyName("LOTE")]
    public string? LOTE { get; set; }

    [Description("Nº DE ANIMAIS")]
    [JsonPropertyName("QTD_ANIMAIS")]
    public int? QTD_ANIMAIS { get; set; }

    [Description("PRODUÇÃO TOTAL")]
    [JsonPropertyName("PROD_TOTAL")]
    public decimal? PROD_TOTAL { get; set; }

    [Description("MÉDIA PRODUÇÃO POR ANIMAL")]
    [JsonPropertyName("MEDIA_PROD_ANIMAL")]
    public string? MEDIA_PROD_ANIMAL { get; set; }
}
