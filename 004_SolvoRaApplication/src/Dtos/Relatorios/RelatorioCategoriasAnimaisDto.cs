/*
 * Holds one category summary line: name, animal count, and nullable average weight and value, so a
 * category without averages keeps null rather than 0. Description labels sit apart from the JSON
 * keys.
 */
using System.ComponentModel;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Relatorios;

public class RelatorioCategoriasAnimaisDto
{
    [Description("Categorias")]
    [JsonPropertyName("NM_CATEGORIA")]
    public string NM_CATEGORIA { get; set; }

    [Description("Quantidade de Animais")]
    [JsonPropertyName("NU_ANIMAIS")]
    public int NU_ANIMAIS { get; set; }

    [Description("Peso Médio da Categoria")]
    [JsonPropertyName("NU_PESO_MEDIO")]
    public decimal? NU_PESO_MEDIO { get; set; }

    [Description("Valor Médio da Categoria")]
    [JsonPropertyName("VLR_MEDIO_CATEGORIA")]
    public decimal? VLR_MEDIO_CATEGORIA { get; set; }
}
