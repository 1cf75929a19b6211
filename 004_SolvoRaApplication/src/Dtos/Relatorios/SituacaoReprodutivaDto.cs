/*
 * One animal row of the SituacaoReprodutiva report: identification, name, category, pregnancy
 * state as text, last breeding, last calving, expected calving, DEL, calving interval and a
 * coefficient. Each member carries an upper-case Portuguese caption in its Description attribute.
 */
using System.ComponentModel;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Relatorios;

public class SituacaoReprodutivaDto
{
    /// <summary>
    /// DSC_IDENTIFICACAO, NM_ANIMAL and CATEGORIA_ANIMAL are non-nullable strings without
    /// initialisers, so they are null until set.
    /// </summary>
    [JsonPropertyName("DSC_IDENTIFICACAO")]
    [Description("Nº BRINCO")]
    public string DSC_IDENTIFICACAO { get; set; }
    
    [JsonPropertyName("NM_ANIMAL")]
    [Description("NOME DO ANIMAL")]
    public string NM_ANIMAL { get; set; }
    
    [JsonPropertyName("CATEGORIA_ANIMAL")]
    [Description("CATEGORIA")]
    public string CATEGORIA_ANIMAL { get; set; }
    
    /// <summary>
    /// Plain text, so nothing here checks which pregnancy states are allowed.
    /// </summary>
    [JsonPropertyName("PRENHE_VAZIA_COBERTA")]
    [Description("PRENHE VAZIA COBERTA")]
    public string PRENHE_VAZIA_COBERTA { get; set; }
    
    /// <summary>
    /// All three event dates are nullable, and nothing here derives PREVISAO_PARTO from the other
    /// two.
    /// </summary>
    [JsonPropertyName("ULTIMA_COBERTURA")]
    [Description("ÚLTIMA COBERTURA")]
    public DateTime? ULTIMA_COBERTURA { get; set; }
    
    [JsonPropertyName("ULTIMO_PARTO")]
    [Description("ÚLTIMO PARTO")]
    public DateTime? ULTIMO_PARTO { get; set; }

    [JsonPropertyName("PREVISAO_PARTO")]
    [Description("PREVISÃO DE PARTO")]
    public DateTime? PREVISAO_PARTO { get; set; }
    
    /// <summary>
    /// DEL and INTERVALO_PARTOS are nullable ints and stay null when not set.
    /// </summary>
    [JsonPropertyName("DEL")]
    [Description("DEL")]
    public int? DEL { get; set; }
    
    [JsonPropertyName("INTERVALO_PARTOS")]
    [Description("INTERVALO DE PARTOS")]
    public int? INTERVALO_PARTOS { get; set; }
    
    /// <summary>
    /// Kept as nullable text rather than a number.
    /// </summary>
    [JsonPropertyName("COEFICIENTE")]
    [Description("COEFICIENTE")]
    public string?  COEFICIENTE { get; set; }
}
