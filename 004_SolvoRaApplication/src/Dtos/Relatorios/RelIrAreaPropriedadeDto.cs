/*
 * Area breakdown of a property for the IR report: its activation window, its areas by kind, and
 * the total and VALOR_TERRA_NUA values. Each member carries a Portuguese display caption in its
 * Description attribute.
 */
using System.ComponentModel;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Relatorios;

public class RelIrAreaPropriedadeDto
{
    [JsonPropertyName("DAT_ATIVACAO")]
    [Description("Data Ativação")]
    public DateTime? DAT_ATIVACAO { get; set; }

    [JsonPropertyName("DAT_INATIVACAO")]
    [Description("Data Inativação")]
    public DateTime? DAT_INATIVACAO { get; set; }

    /// <summary>
    /// Every area and value figure is a nullable decimal, so a missing figure stays null rather
    /// than becoming zero.
    /// </summary>
    [JsonPropertyName("NU_AREA_ACUDES_REPRESAS")]
    [Description("Açudes e Represas")]
    public decimal? NU_AREA_ACUDES_REPRESAS { get; set; }

    [JsonPropertyName("NU_AREA_BENFEITORIAS")]
    [Description("Benfeitorias")]
    public decimal? NU_AREA_BENFEITORIAS { get; set; }

    [JsonPropertyName("NU_AREA_ESTRADAS")]
    [Description("Estradas")]
    public decimal? NU_AREA_ESTRADAS { get; set; }

    [JsonPropertyName("NU_AREA_APP")]
    [Description("App")]
    public decimal? NU_AREA_APP { get; set; }

    [JsonPropertyName("NU_AREA_RESERVA_LEGAL")]
    [Description("Reserva Legal")]
    public decimal? NU_AREA_RESERVA_LEGAL { get; set; }

    [JsonPropertyName("NU_AREA_ATIVIDADES_PRODUTIVAS")]
    [Description("Área total produtiva/forragens")]
    public decimal? NU_AREA_ATIVIDADES_PRODUTIVAS { get; set; }

    [JsonPropertyName("NU_AREA_VEGETACAO_NATIVA")]
    [Description("Área vegetação nativa")]
    public decimal? NU_AREA_VEGETACAO_NATIVA { get; set; }

    /// <summary>
    /// NU_AREA_TOTAL is a separate field and is not computed from the areas above, so nothing here
    /// keeps it equal to their sum.
    /// </summary>
    [JsonPropertyName("NU_AREA_TOTAL")]
    [Description("Área total da propriedade")]
    public decimal? NU_AREA_TOTAL { get; set; }

    /// <summary>
    /// VALOR_TOTAL and VALOR_TERRA_NUA are also stored independently; neither is derived from the
    /// other or from any area.
    /// </summary>
    [JsonPropertyName("VALOR_TOTAL")]
    [Description("Valor Total")]
    public decimal? VALOR_TOTAL { get; set; }

    [JsonPropertyName("VALOR_TERRA_NUA")]
    [Description("Valor Terra nua")]
    public decimal? VALOR_TERRA_NUA { get; set; }
}
