/*
 * One cash-flow entry serialized with System.Text.Json: property, crop season, group, subgroup,
 * item and module labels, with a quantity, a unit value and a derived total. Several properties
 * carry JsonIgnore, so their JsonPropertyName keys never reach the output, and input leaves those
 * properties at their defaults.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.FluxoCaixa;

public class FluxoCaixaDto
{
    [JsonPropertyName("NM_IMOVEL")]
    public string? NM_IMOVEL { get; set; }

    [JsonPropertyName("ID_LANC")]
    public Guid ID_LANC { get; set; }

    [JsonPropertyName("DATA")]
    public DateTime DATA { get; set; }

    [JsonPropertyName("CO_CATEGORIA")]
    public string CO_CATEGORIA { get; set; } = null!;

    [JsonPropertyName("NM_GRUPO")]
    public string NM_GRUPO { get; set; } = null!;

    [JsonPropertyName("DSC_SAFRA")]
    public string? DSC_SAFRA { get; set; }

    [JsonPropertyName("CD_SUBGRUPO")]
    public Guid CD_SUBGRUPO { get; set; }

    [JsonPropertyName("NM_SUBGRUPO")]
    public string NM_SUBGRUPO { get; set; } = null!;
    /// <summary>
    /// NotMapped keeps this property out of an Entity Framework model built from the type, and
    /// JsonIgnore keeps it out of JSON, so it lives only in memory.
    /// </summary>
    [NotMapped]
    [JsonIgnore]
    [JsonPropertyName("CD_SUBGRUPO_ONLINE")]
    public string? CD_SUBGRUPO_ONLINE { get; set; }

    [JsonPropertyName("CD_ITEM")]
    public Guid CD_ITEM { get; set; }

    [JsonPropertyName("NM_ITEM")]
    public string NM_ITEM { get; set; } = null!;

    [JsonIgnore]
    [JsonPropertyName("ROWID_TALHAO")]
    public Guid? ROWID_TALHAO { get; set; }

    [JsonIgnore]
    [JsonPropertyName("NM_TALHAO")]
    public string? NM_TALHAO { get; set; }

    [JsonIgnore]
    [JsonPropertyName("ROWID_FIP_AREA")]
    public Guid? ROWID_FIP_AREA { get; set; }

    [JsonIgnore]
    [JsonPropertyName("NM_FIP_AREA")]
    public string? NM_FIP_AREA { get; set; }

    [JsonPropertyName("DSC_MODULO")]
    public string? DSC_MODULO { get; set; }

    [JsonIgnore]
    [JsonPropertyName("ROWID_RATEIO_DETALHADO")]
    public Guid? ROWID_RATEIO_DETALHADO { get; set; }

    [JsonPropertyName("QUANTIDADE")]
    public decimal QUANTIDADE { get; set; }

    [JsonPropertyName("VALOR")]
    public decimal VALOR { get; set; }

    /// <summary>
    /// Recomputed on every read as QUANTIDADE times VALOR and never stored; for example, 2.5 times
    /// 40.00 serializes as 100.000, because decimal multiplication adds the scales.
    /// </summary>
    [JsonPropertyName("VALOR_TOTAL")]
    public decimal VALOR_TOTAL => QUANTIDADE * VALOR;
}
