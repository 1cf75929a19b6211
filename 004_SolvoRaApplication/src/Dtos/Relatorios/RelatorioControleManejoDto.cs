/*
 * Holds one handling record for a lot: lot code, category, date, handling type, quantity done and
 * observation.
 */
using System.ComponentModel;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Relatorios;

public class RelatorioControleManejoDto
{
    [Description("COD. LOTE")]
    [JsonPropertyName("COD_CORTE_LOTE")]
    public Guid COD_CORTE_LOTE { get; set; }
    
    [Description("NM_CATEGORIA")]
    [JsonPropertyName("NM_CATEGORIA")]
    public string? NM_CATEGORIA { get; set; }
    
    /// <summary>
    /// DAT_MANEJO and NU_QTD_REALIZADA are non-nullable, so a missing key gives the default date or
    /// 0 instead of null.
    /// </summary>
    [Description("DATA")]
    [JsonPropertyName("DAT_MANEJO")]
    public DateTime DAT_MANEJO { get; set; }
    
    [Description("TIPO DE MANEJO")]
    [JsonPropertyName("NM_TP_MANEJO")]
    public string? NM_TP_MANEJO { get; set; }
    
    [Description("QTD. REALIZADA")]
    [JsonPropertyName("NU_QTD_REALIZADA")]
    public int NU_QTD_REALIZADA { get; set; }
    
    [Description("OBSERVAÇÃO")]
    [JsonPropertyName("OBSERVACAO")]
    public string? OBSERVACAO { get; set; }
}
