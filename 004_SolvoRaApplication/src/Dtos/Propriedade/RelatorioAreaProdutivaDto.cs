/*
 * Holds one row of a productive-area report: an activity's activation and inactivation dates, its
 * areas split by use (dams, improvements, roads, APP, legal reserve, grains, productive or
 * forage), the total area and two money totals. Each field carries a System.ComponentModel
 * Description attribute with a Portuguese label that reflection can read.
 */
using System.ComponentModel;

namespace SolvoRa.Application.Dtos.Propriedade;

public class RelatorioAreaProdutivaDto
{
    /// <summary>
    /// Nullable dates and amounts let rows with missing values serialize as null rather than zero.
    /// </summary>
    [JsonPropertyName("DAT_ATIVACAO")]
    [Description("Data Ativação")]  
    public DateTime? DAT_ATIVACAO {get; set;}
    [JsonPropertyName("DAT_INATIVACAO")]
    [Description("Data Inativação")]  
    public DateTime? DAT_INATIVACAO {get; set;}
    
    [JsonPropertyName("NM_ATIVIDADE")]
    [Description("Nome Atividade")]  
    public string NM_ATIVIDADE {get; set;}
    [JsonPropertyName("NU_AREA_ACUDES_REPRESAS")]
    [Description("Açudes e Represas")]  
    public decimal? NU_AREA_ACUDES_REPRESAS {get; set;}
    [JsonPropertyName("NU_AREA_BENFEITORIAS")]
    [Description("Benfeitorias")]  
    public decimal? NU_AREA_BENFEITORIAS {get; set;}
    [JsonPropertyName("NU_AREA_ESTRADAS")]
    [Description("Estradas")]  
    public decimal? NU_AREA_ESTRADAS {get; set;}
    [JsonPropertyName("NU_AREA_APP")]
    [Description("App")]  
    public decimal? NU_AREA_APP {get; set;}
    [JsonPropertyName("NU_AREA_RESERVA_LEGAL")]
    [Description("Reserva Legal")]  
    public decimal? NU_AREA_RESERVA_LEGAL {get; set;}
    /// <summary>
    /// This is the only area key without the NU_AREA_ prefix.
    /// </summary>
    [JsonPropertyName("NU_GRAOS_CEREAIS")]
    [Description("Grãos e Cereais")]  
    public decimal? NU_GRAOS_CEREAIS {get; set;}
    /// <summary>
    /// Labelled as total productive or forage area, separate from NU_AREA_TOTAL, which is labelled
    /// as the activity's total area.
    /// </summary>
    [JsonPropertyName("NU_AREA_ATIVIDADES_PRODUTIVAS")]
    [Description("Área total produtiva/forragens")]  
    public decimal? NU_AREA_ATIVIDADES_PRODUTIVAS {get; set;}
    [JsonPropertyName("NU_AREA_TOTAL")]
    [Description("Área total da atividade")]  
    public decimal? NU_AREA_TOTAL {get; set;}
    [JsonPropertyName("VALOR_TOTAL")]
    [Description("Valor Total")]  
    public decimal? VALOR_TOTAL {get; set;}
    [JsonPropertyName("VALOR_TOTAL_EMPATADO")]
    [Description("Valor Total Empatado")]  
    public decimal? VALOR_TOTAL_EMPATADO {get; set;}
}
