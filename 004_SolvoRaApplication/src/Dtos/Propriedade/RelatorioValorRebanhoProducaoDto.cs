/*
 * Holds one row of a herd and production value report: category, quantity with its unit, unit and
 * genetic values, and a total, each labelled through a Description attribute.
 */
using System.ComponentModel;

namespace SolvoRa.Application.Dtos.Propriedade;

public class RelatorioValorRebanhoProducaoDto
{
    [JsonPropertyName("NM_CATEGORIA")]
    [Description("Categoria")]
    public string NM_CATEGORIA { get; set; }


    [JsonPropertyName("QUANTIDADE")]
    [Description("Quantidade")]
    public decimal? QUANTIDADE { get; set; }
    
    [JsonPropertyName("UNIDADE")]
    [Description("Unidade")]
    public string UNIDADE { get; set; }
    
    [JsonPropertyName("VALOR_UNITARIO")]
    [Description("Valor unitário")]
    public decimal? VALOR_UNITARIO { get; set; }

    [JsonPropertyName("VALOR_GENETICO")]
    [Description("Valor genético")]
    public decimal? VALOR_GENETICO { get; set; }
    
    [JsonPropertyName("VALOR_TOTAL")]
    [Description("Valor Total")]
    public decimal? VALOR_TOTAL { get; set; }
    
    /// <summary>
    /// Has no Description label, and its internal setter means other assemblies cannot set it;
    /// System.Text.Json skips it when deserializing by default.
    /// </summary>
    [JsonPropertyName("UNIADDE")]
    public string UNIADDE { get; internal set; }
}
