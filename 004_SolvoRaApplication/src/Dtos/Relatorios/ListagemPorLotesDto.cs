/*
 * Holds one row per animal with tag, name, category, LOTE and RECOMENDACAO, all nullable strings.
 * As the T of DxDataGridDto, every column is typed "string" and captioned from its Description.
 */
using System.ComponentModel;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Relatorios;

public class ListagemPorLotesDto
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

    [JsonPropertyName("LOTE")]
    [Description("LOTE")]
    public string? LOTE { get; set; }

    [JsonPropertyName("RECOMENDACAO")]
    [Description("RECOMENDAÇÃO")]
    public string? RECOMENDACAO { get; set; }
}
