/*
 * One item row of the IR report, placed under a group and a subgroup. It carries quantity, unit
 * value, activity share, useful life and the total, activity, average-capital and
 * annual-depreciation figures. The group fields, JUROS_SOB_CAPITAL and the activation dates are
 * NotMapped, unlike the subgroup and item fields.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Relatorios;

public class RelIrDto
{
    [NotMapped]
    [JsonPropertyName("CD_GRUPO")]
    public int? CD_GRUPO { get; set; }

    [NotMapped]
    [JsonPropertyName("ROWID_GRUPO")]
    public Guid? ROWID_GRUPO { get; set; }

    [NotMapped]
    [JsonPropertyName("NM_GRUPO")]
    public string? NM_GRUPO { get; set; }

    /// <summary>
    /// Non-nullable and zero by default, unlike the nullable figures below, so a row without it
    /// reads as 0.
    /// </summary>
    [NotMapped]
    [JsonPropertyName("JUROS_SOB_CAPITAL")]
    public decimal JUROS_SOB_CAPITAL { get; set; } = 0;

    [NotMapped]
    [JsonPropertyName("DAT_ATIVACAO")]
    public DateTime? DAT_ATIVACAO { get; set; } = null;

    [NotMapped]
    [JsonPropertyName("DAT_DESATIVACAO")]
    public DateTime? DAT_DESATIVACAO { get; set; } = null;

    /// <summary>
    /// Subgrupo
    /// </summary>
    [JsonPropertyName("NM_SUBGRUPO")]
    [Description("Nome Subgrupo")]
    public string NM_SUBGRUPO { get; set; }

    /// <summary>
    /// Guid.Empty when not set, which is also the type's default.
    /// </summary>
    [JsonPropertyName("ROWID_SUBGRUPO")]
    [Description("Rowid Subgrupo")]
    public Guid ROWID_SUBGRUPO { get; set; } = Guid.Empty;

    /// <summary>
    /// Item
    /// </summary>
    [JsonPropertyName("NM_ITEM")]
    [Description("Nome Item")]
    public string NM_ITEM { get; set; }

    /// <summary>
    /// QUANTIDADE and VALOR_UNITARIO are nullable, and nothing here links them to VALOR_TOTAL.
    /// </summary>
    [JsonPropertyName("QUANTIDADE")]
    [Description("Quantidade")]
    public decimal? QUANTIDADE { get; set; } = null;

    [JsonPropertyName("VALOR_UNITARIO")]
    [Description("Valor unitário")]
    public decimal? VALOR_UNITARIO { get; set; } = null;

    [JsonPropertyName("NU_PERC_ATIVIDADE")]
    [Description("% Atividade")]
    public decimal? NU_PERC_ATIVIDADE { get; set; } = null;

    [JsonPropertyName("VIDA_UTIL")]
    [Description("Vida útil")]
    public decimal? VIDA_UTIL { get; set; } = null;

    //valor da atividade
    [JsonPropertyName("VALOR_ATIVIDADE")]
    [Description("Valor Atividade")]
    public decimal? VALOR_ATIVIDADE { get; set; } = null;

    /// <summary>
    /// VALOR_TOTAL is stored as given, not computed from quantity and unit value in this class.
    /// </summary>
    [JsonPropertyName("VALOR_TOTAL")]
    [Description("Valor Total")]
    public decimal? VALOR_TOTAL { get; set; } = null;

    [JsonPropertyName("CAPITAL_MEDIO")]
    [Description("Capital Médio")]
    public decimal? CAPITAL_MEDIO { get; set; } = null;

    /// <summary>
    /// DEPRECIACAO_ANUAL is stored beside VIDA_UTIL and is not derived from it here.
    /// </summary>
    [JsonPropertyName("DEPRECIACAO_ANUAL")]
    [Description("Depreciação Anual")]
    public decimal? DEPRECIACAO_ANUAL { get; set; } = null;

    /// <summary>
    /// Of the item figures, only DAT_EXAURIR has no Description attribute.
    /// </summary>
    [JsonPropertyName("DAT_EXAURIR")]
    public DateTime? DAT_EXAURIR { get; set; } = null;
}
