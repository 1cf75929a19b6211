/*
 * Holds one row with an animal's tag, name and category and two nullable dates, PREVISAO_PARTO and
 * PREVISAO_SECAGEM. As the T of DxDataGridDto, the dates become "datetime" columns captioned from
 * their Description.
 */
using System.ComponentModel;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Relatorios;

public class PrevisaoSecagemDto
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

    [JsonPropertyName("PREVISAO_PARTO")]
    [Description("PREVISÃO DE PARTO")]
    public DateTime? PREVISAO_PARTO { get; set; }

    [JsonPropertyName("PREVISAO_SECAGEM")]
    [Description("PREVISÃO DE SECAGEM")]
    public DateTime? PREVISAO_SECAGEM { get; set; }
}
