/*
 * Three report row shapes for vegetable revenue share the same JSON keys. ReceitasPorProdutoDto is
 * per product, ReceitasPorProdutoReferenciaDto adds a REFERENCIA date, and
 * ReceitasPorReferenciaDto is keyed by date and has no unit of measure. Their figures are nullable
 * doubles rather than the decimals used by the other report rows, so money values here carry
 * binary floating-point rounding.
 */
using System.ComponentModel;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Relatorios;

public class ReceitasPorProdutoDto
{
    
    [JsonPropertyName("NM_HORTALICA")]
    [Description("Olerícola"),]
    public string? NM_HORTALICA { get; set; }
    
    [JsonPropertyName("QUANTIDADE")]
    [Description("QUANTIDADE")]
    public double? QUANTIDADE { get; set; }
    
    [JsonPropertyName("NM_UNIDADE_MEDIDA")]
    [Description("UNIDADE DE MEDIDA")]
    public string? NM_UNIDADE_MEDIDA { get; set; }

    [JsonPropertyName("PRECO_MEDIO")]
    [Description("PREÇO MÉDIO")]
    public double? PRECO_MEDIO { get; set; }

    [JsonPropertyName("VLR_TOTAL")]
    [Description("VALOR TOTAL")]
    public double? VLR_TOTAL { get; set; }

    /// <summary>
    /// RECEITA is labelled as a percentage, but its scale, 0 to 1 or 0 to 100, is set by whatever
    /// fills it, not here.
    /// </summary>
    [JsonPropertyName("RECEITA")]
    [Description("% RECEITA")]
    public double? RECEITA { get; set; }
}


public class ReceitasPorProdutoReferenciaDto
{
    
    [JsonPropertyName("NM_HORTALICA")]
    [Description("Olerícola"),]
    public string? NM_HORTALICA { get; set; }
    
    [JsonPropertyName("QUANTIDADE")]
    [Description("QUANTIDADE")]
    public double? QUANTIDADE { get; set; }
    
    [JsonPropertyName("NM_UNIDADE_MEDIDA")]
    [Description("UNIDADE DE MEDIDA")]
    public string? NM_UNIDADE_MEDIDA { get; set; }

    [JsonPropertyName("PRECO_MEDIO")]
    [Description("PREÇO MÉDIO")]
    public double? PRECO_MEDIO { get; set; }

    [JsonPropertyName("VLR_TOTAL")]
    [Description("VALOR TOTAL")]
    public double? VLR_TOTAL { get; set; }

    [JsonPropertyName("RECEITA")]
    [Description("% RECEITA")]
    public double? RECEITA { get; set; }

    /// <summary>
    /// REFERENCIA is a non-nullable DateTime, so a row without it gets DateTime.MinValue rather
    /// than null.
    /// </summary>
    [JsonPropertyName("REFERENCIA")]
    [Description("REFERÊNCIA")]
    public DateTime REFERENCIA { get; set; }
}

/// <summary>
/// Because the keys match, JSON for the product-with-reference shape also binds to this type, and
/// by default NM_UNIDADE_MEDIDA is ignored as an unknown key.
/// </summary>
public class ReceitasPorReferenciaDto
{
    [JsonPropertyName("NM_HORTALICA")]
    [Description("Olerícola"),]
    public string? NM_HORTALICA { get; set; }

    [JsonPropertyName("QUANTIDADE")]
    [Description("QUANTIDADE")]
    public double? QUANTIDADE { get; set; }

    [JsonPropertyName("REFERENCIA")]
    [Description("REFERÊNCIA")]
    public DateTime REFERENCIA { get; set; }

    [JsonPropertyName("PRECO_MEDIO")]
    [Description("PREÇO MÉDIO")]
    public double? PRECO_MEDIO { get; set; }

    [JsonPropertyName("VLR_TOTAL")]
    [Description("VALOR TOTAL")]
    public double? VLR_TOTAL { get; set; }

    [JsonPropertyName("RECEITA")]
    [Description("% RECEITA")]
    public double? RECEITA { get; set; }
}
