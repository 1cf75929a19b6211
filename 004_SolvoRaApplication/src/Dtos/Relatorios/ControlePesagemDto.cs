/*
 * Holds one weighing row: the animal's tag, name and category, the two most recent weighing dates
 * and weights, and GMD. As DxDataGridDto columns, the weights and GMD are typed "decimal" and the
 * dates "datetime".
 */
using System.ComponentModel;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Relatorios;

public class ControlePesagemDto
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
    
    [JsonPropertyName("PENULTIMA_PESAGEM")]
    [Description("PENÚLTIMA PESAGEM")]
    public DateTime? PENULTIMA_PESAGEM { get; set; }

    [JsonPropertyName("PENULTIMO_PESO")]
    [Description("PENÚLTIMO PESO")]
    public decimal? PENULTIMO_PESO { get; set; }

    [JsonPropertyName("ULTIMA_PESAGEM")]
    [Description("ÚLTIMA PESAGEM")]
    public DateTime? ULTIMA_PESAGEM { get; set; }

    [JsonPropertyName("ULTIMO_PESO")]
    [Description("ÚLTIMO PESO")]
    public decimal? ULTIMO_PESO { get; set; }

    /// <summary>
    /// GMD arrives as a value in the row; nothing in this class computes it from the two weights.
    /// </summary>
    [JsonPropertyName("GMD")]
    [Description("GMD")]
    public decimal? GMD { get; set; }
}
