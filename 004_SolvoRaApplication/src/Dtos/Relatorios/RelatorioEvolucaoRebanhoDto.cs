/*
 * Holds one lot's herd movement line. Stock, sales, deaths, consumption or donation, purchases,
 * births, transfers and a total are nullable counts. Average weight and stock in KG and in @ are
 * nullable decimals.
 */
using System.ComponentModel;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Relatorios;

public class RelatorioEvolucaoRebanhoDto
{
    [Description("Lote")]
    [JsonPropertyName("NM_LOTE")]
    public string? NM_LOTE { get; set; }

    [Description("Estoque")]
    [JsonPropertyName("NU_QTD_ESTOQUE")]
    public int? NU_QTD_ESTOQUE { get; set; }

    [Description("Venda")]
    [JsonPropertyName("NU_QTD_VENDA")]
    public int? NU_QTD_VENDA { get; set; }

    [Description("Morte")]
    [JsonPropertyName("NU_QTD_MORTE")]
    public int? NU_QTD_MORTE { get; set; }

    [Description("Consumo")]
    [JsonPropertyName("NU_QTD_CONSUMO_DOACAO")]
    public int? NU_QTD_CONSUMO_DOACAO { get; set; }

    [Description("Aquisição")]
    [JsonPropertyName("NU_QTD_AQUISICAO")]
    public int? NU_QTD_AQUISICAO { get; set; }

    [Description("Nascimento")]
    [JsonPropertyName("NU_QTD_NASCIMENTO")]
    public int? NU_QTD_NASCIMENTO { get; set; }

    [Description("Transferência")]
    [JsonPropertyName("NU_QTD_TRANSFERENCIA")]
    public int? NU_QTD_TRANSFERENCIA { get; set; }

    /// <summary>
    /// NU_QTD_TOTAL is taken as given, and no property here derives it from the movement counts, so
    /// changing one count does not update the total.
    /// </summary>
    [Description("Total")]
    [JsonPropertyName("NU_QTD_TOTAL")]
    public int? NU_QTD_TOTAL { get; set; }

    [Description("Média KG")]
    [JsonPropertyName("NU_PESO_MEDIO")]
    public decimal? NU_PESO_MEDIO { get; set; }

    [Description("Estoque KG")]
    [JsonPropertyName("NU_ESTOQUE_KG")]
    public decimal? NU_ESTOQUE_KG { get; set; }

    [Description("Estoque @")]
    [JsonPropertyName("NU_ESTOQUE_ARROBA")]
    public decimal? NU_ESTOQUE_ARROBA { get; set; }
}
