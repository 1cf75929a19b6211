/*
 * Holds one animal's milk-recording row: identification, name and lot, the dates of the last two
 * recordings, three milking amounts and a total, DEL, last calving and expected drying-off date.
 * All values are nullable, and each property carries a JSON key plus a separate Description label.
 */
using System.ComponentModel;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Relatorios;

public class RelatorioControleLeiteiroDto
{
    [Description("Nº BRINCO")]
    [JsonPropertyName("DSC_IDENTIFICACAO")]
    public string? DSC_IDENTIFICACAO { get; set; }

    [Description("NOME DO ANIMAL")]
    [JsonPropertyName("NM_ANIMAL")]
    public string? NM_ANIMAL { get; set; }
    
    [Description("LOTE")]
    [JsonPropertyName("LOTE")]
    public string? LOTE { get; set; }

    [Description("PENÚLTIMO CONTROLE LEITEIRO")]
    [JsonPropertyName("PENULTIMO_CONTROLE_LEITEIRO")]
    public DateTime? PENULTIMO_CONTROLE_LEITEIRO { get; set; }
    
    [Description("ÚLTIMO CONTROLE LEITEIRO")]
    [JsonPropertyName("ULTIMO_CONTROLE_LEITEIRO")]
    public DateTime? ULTIMO_CONTROLE_LEITEIRO { get; set; }

    /// <summary>
    /// ORDENHA_1 to ORDENHA_3 and PROD_TOTAL are independent fields. Nothing here computes the
    /// total, so it is only as consistent as the source that fills it.
    /// </summary>
    [Description("ORDENHA 1")]
    [JsonPropertyName("ORDENHA_1")]
    public decimal? ORDENHA_1 { get; set; }

    [Description("ORDENHA 2")]
    [JsonPropertyName("ORDENHA_2")]
    public decimal? ORDENHA_2 { get; set; }

    [Description("ORDENHA 3")]
    [JsonPropertyName("ORDENHA_3")]
    public decimal? ORDENHA_3 { get; set; }

    [Description("PROD. TOTAL")]
    [JsonPropertyName("PROD_TOTAL")]
    public decimal? PROD_TOTAL { get; set; }
    
    [Description("DEL")]
    [JsonPropertyName("DEL")]
    public int? DEL { get; set; }

    [Description("ÚLTIMO PARTO")]
    [JsonPropertyName("ULTIMO_PARTO")]
    public DateTime? ULTIMO_PARTO { get; set; }

    [Description("PREVISÃO DE SECAGEM")]
    [JsonPropertyName("PREVISAO_SECAGEM")]
    public DateTime? PREVISAO_SECAGEM { get; set; }
}
