/*
 * Holds one animal's sample row: identification, name, sample date, category, DEL, the four text
 * readings AE, AD, PE and PD, lot, observation and recommendation. Every property pairs a JSON key
 * with a separate Description label, and all are nullable, so an absent value arrives as null.
 */
using System.ComponentModel;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Relatorios;

public class RelatorioCMTDto
{
    [Description("Nº BRINCO")]
    [JsonPropertyName("DSC_IDENTIFICACAO")]
    public string? DSC_IDENTIFICACAO { get; set; }

    [Description("NOME DO ANIMAL")]
    [JsonPropertyName("NM_ANIMAL")]
    public string? NM_ANIMAL { get; set; }
    
    [Description("DATA DA AMOSTRA")]
    [JsonPropertyName("DAT_AMOSTRA")]
    public DateTime? DAT_AMOSTRA { get; set; }
    
    [Description("CATEGORIA")]
    [JsonPropertyName("CATEGORIA_ANIMAL")]
    public string? CATEGORIA_ANIMAL { get; set; }
    
    [Description("DEL")]
    [JsonPropertyName("DEL")]
    public int? DEL { get; set; }

    [Description("AE")]
    [JsonPropertyName("AE")]
    public string? AE { get; set; }

    [Description("AD")]
    [JsonPropertyName("AD")]
    public string? AD { get; set; }

    [Description("PE")]
    [JsonPropertyName("PE")]
    public string? PE { get; set; }

    [Description("PD")]
    [JsonPropertyName("PD")]
    public string? PD { get; set; }

    /// <summary>
    /// The key comes from the attribute, not from the property name, so the spelling OBESERVACAO
    /// must match what the JSON source sends.
    /// </summary>
    [Description("OBSERVAÇÃO")]
    [JsonPropertyName("OBESERVACAO")]
    public string? OBESERVACAO { get; set; }
    
    [Description("LOTE")]
    [JsonPropertyName("LOTE")]
    public string? LOTE { get; set; }

    [Description("RECOMENDAÇÃO")]
    [JsonPropertyName("RECOMENDACAO")]
    public string? RECOMENDACAO { get; set; }
}
