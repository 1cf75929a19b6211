/*
 * Holds one pregnancy-diagnosis line per breeding season and lot: season dates, number of females,
 * how many were covered, how many are pregnant, and the pregnancy percentage.
 */
using System.ComponentModel;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Relatorios;

public class RelatorioDiagnosticoGestacaoDto
{
    [Description("ESTAÇÃO DE MONTA")]
    [JsonPropertyName("NM_ESTACAO_MONTA")]
    public string NM_ESTACAO_MONTA { get; set; }
    
    [Description("DATA DE INICIO")]
    [JsonPropertyName("DAT_INICIO")]
    public DateTime DAT_INICIO { get; set; }

    /// <summary>
    /// The end date uses the key DAT_FIM, while RelatorioEstacaoMontaDto uses DAT_TERMINO for its
    /// end date, so JSON for one shape does not fill the other's end date.
    /// </summary>
    [Description("DATA DE TÉRMINO")]
    [JsonPropertyName("DAT_FIM")]
    public DateTime DAT_FIM { get; set; }
    
    [Description("LOTE")]
    [JsonPropertyName("NM_LOTE")]
    public string NM_LOTE { get; set; }
    
    [Description("Nº DE FÊMEAS")]
    [JsonPropertyName("NU_ANIMAIS")]
    public int NU_ANIMAIS { get; set; }

    [Description("FÊMEAS COBERTAS")]
    [JsonPropertyName("NU_QTD_VACAS_COBERTAS")]
    public int NU_QTD_VACAS_COBERTAS { get; set; }

    [Description("VACAS PRENHES")]
    [JsonPropertyName("NU_QTD_VACAS_PRENHE")]
    public int NU_QTD_VACAS_PRENHE { get; set; }
    
    [Description("% PRENHEZ")]
    [JsonPropertyName("PRENHEZ")]
    public decimal PRENHEZ { get; set; }
}
