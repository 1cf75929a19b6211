/*
 * Holds one report row with an animal's tag, name and category, a diagnosis date, and two text
 * fields, MOTIVO_ABORTO and DSC_ABORTO.
 */
using System.ComponentModel;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Relatorios;

public class ListagemAbortosDto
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

    [JsonPropertyName("DATA_DIAGNOSTICO_ABORTO")]
    [Description("DATA DIAGNÓSTICO ABORTO")]
    public DateTime? DATA_DIAGNOSTICO_ABORTO { get; set; }

    /// <summary>
    /// With no Description, this column's grid caption falls back to the property name; the "MOTIVO
    /// ABORTO" caption belongs to DSC_ABORTO.
    /// </summary>
    [JsonPropertyName("MOTIVO_ABORTO")] 
    public string? MOTIVO_ABORTO { get; set; }

    [JsonPropertyName("DSC_ABORTO")]
    [Description("MOTIVO ABORTO")]
    public string? DSC_ABORTO { get; set; }
}
