/*
 * One plot row of the IR report: name, activation window, activity, total area, total value,
 * useful life, formation cost per hectare and for the whole plot, crop depreciation and a stage
 * id.
 */
using System.ComponentModel;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Relatorios;

public class RelIrTalhaoDto
{
    [JsonPropertyName("NM_TALHAO")]
    [Description("Nome")]
    public string? NM_TALHAO { get; set; }

    [JsonPropertyName("DAT_ATIVACAO")]
    [Description("Data Ativação")]
    public DateTime? DAT_ATIVACAO { get; set; } = null;

    [JsonPropertyName("DAT_INATIVACAO")]
    [Description("Data Inativação")]
    public DateTime? DAT_INATIVACAO { get; set; } = null;

    /// <summary>
    /// Declared nullable and initialised with default!, which for a string is null, so it starts
    /// null.
    /// </summary>
    [JsonPropertyName("NM_ATIVIDADE")]
    [Description("Nome Atividade")]
    public string? NM_ATIVIDADE { get; set; } = default!;

    [JsonPropertyName("NU_AREA_TOTAL")]
    [Description("Área total do Talhão")]
    public decimal? NU_AREA_TOTAL { get; set; } = null;

    [JsonPropertyName("VALOR_TOTAL")]
    [Description("Valor Total")]
    public decimal? VALOR_TOTAL { get; set; } = null;

    [JsonPropertyName("VIDA_UTIL")]
    [Description("Vida Útil")]
    public decimal? VIDA_UTIL { get; set; } = null;

    /// <summary>
    /// Per their Descriptions, CUSTO_FORMACAO is per hectare and CUSTO_FORMACAO_TALHAO covers the
    /// whole plot. Nothing here ties the two together through NU_AREA_TOTAL.
    /// </summary>
    [JsonPropertyName("CUSTO_FORMACAO")]
    [Description("Custo de Formação / ha")]
    public decimal? CUSTO_FORMACAO { get; set; } = null;

    [JsonPropertyName("CUSTO_FORMACAO_TALHAO")]
    [Description("Custo de Formação do talhão")]
    public decimal? CUSTO_FORMACAO_TALHAO { get; set; } = null;

    [JsonPropertyName("DEPRECIACAO_LAVOURA")]
    [Description("Depreciação da Lavoura")]
    public decimal? DEPRECIACAO_LAVOURA { get; set; } = null;

    /// <summary>
    /// The stage is kept only as an id; no stage name is carried.
    /// </summary>
    [JsonPropertyName("COD_ESTAGIO_TALHAO")]
    [Description("Estágio do talhão")]
    public Guid? COD_ESTAGIO_TALHAO { get; set; } = null;
}
