/*
 * Flat row of rateio data: talhao, area, safra and cultura names and sizes sit beside the rateio
 * codes, quantity, unit value and a per-column dictionary. Links are nullable Guids, except
 * COD_RATEIO, which is a non-null Guid, and COD_RATEIO_ITEM, which is a nullable int.
 */
using SolvoRa.Application.Dtos.Visita;
using SolvoRa.Domain.Enumerators;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.TabelasRateio;

public class RateioItemsDto : BaseDto
{
    [JsonPropertyName("NM_TALHAO")]
    public string NM_TALHAO { get; set; }
    [JsonPropertyName("NU_AREA_TALHAO")]
    public decimal NU_AREA_TALHAO { get; set; }
    [JsonPropertyName("COD_VISITA")]
    public Guid? COD_VISITA { get; set; }
    [JsonPropertyName("COD_ITEM")]
    public Guid? COD_ITEM { get; set; }
    /// <summary>
    /// Keyed by a column-name string; it stays null unless the payload or the caller supplies a
    /// dictionary.
    /// </summary>
    [JsonPropertyName("COLUNAS")]
    public IDictionary<string, ColunaDto> COLUNAS { get; set; }
    /// <summary>
    /// The wire names isSaved and isVisitaColuna are lower camel case, unlike the upper-case names
    /// around them.
    /// </summary>
    [JsonPropertyName("isSaved")]
    public bool IsSaved { get; set; }
    [JsonPropertyName("isVisitaColuna")]
    public bool? IsVisitaColuna { get; set; }
    [JsonPropertyName("NM_AREA")]
    public string NM_AREA { get; set; }
    [JsonPropertyName("NU_AREA")]
    public decimal? NU_AREA { get; set; }
    [JsonPropertyName("COD_CULTURA")]
    public Guid? COD_CULTURA { get; set; }
    [JsonPropertyName("NM_SAFRA_CULTURA")]
    public string NM_SAFRA_CULTURA { get; set; }
    [JsonPropertyName("COD_TALHAO_PARENT")]
    public Guid? COD_TALHAO_PARENT { get; set; }
    [JsonPropertyName("NU_AREA_PLANTADA")]
    public decimal? NU_AREA_PLANTADA { get; set; }
    [JsonPropertyName("NM_CULTURA")]
    public string NM_CULTURA { get; set; }
    [JsonPropertyName("ITEM_REFERENCIA")]
    public string ITEM_REFERENCIA { get; set; }
    [JsonPropertyName("COD_TALHAO")]
    public Guid? COD_TALHAO { get; set; }
    [JsonPropertyName("NU_QUANTIDADE")]
    public decimal NU_QUANTIDADE { get; set; }
    [JsonPropertyName("VLR_UNITARIO")]
    public decimal VLR_UNITARIO { get; set; }
    /// <summary>
    /// COD_RATEIO is non-nullable, so a row without it deserializes to Guid.Empty rather than null.
    /// </summary>
    [JsonPropertyName("COD_RATEIO")]
    public Guid COD_RATEIO { get; set; }
    [JsonPropertyName("DAT_REFERENCIA")]
    public DateTime DAT_REFERENCIA { get; set; }
    [JsonPropertyName("DSC_OBSERVACAO")]
    public string DSC_OBSERVACAO { get; set; }
    [JsonPropertyName("FATOR_PROPORCIONAL")]
    public decimal FATOR_PROPORCIONAL { get; set; }
    [JsonPropertyName("COD_SAFRA")]
    public Guid? COD_SAFRA { get; set; }
    [JsonPropertyName("COD_FIP_AREA")]
    public Guid? COD_FIP_AREA { get; set; }
    [JsonPropertyName("COD_TALHAO_CULTURA")]
    public Guid? COD_TALHAO_CULTURA { get; set; }
    /// <summary>
    /// Nullable enum, so a row without STATUS_CULTURA holds null instead of the enum's default
    /// member.
    /// </summary>
    [JsonPropertyName("STATUS_CULTURA")]
    public GardatixStatusCulturaEnum? STATUS_CULTURA { get; set; }
    [JsonPropertyName("COD_RATEIO_ITEM")]
    public int? COD_RATEIO_ITEM { get; set; }
}
