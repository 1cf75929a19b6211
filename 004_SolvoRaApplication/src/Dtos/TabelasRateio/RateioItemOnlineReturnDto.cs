/*
 * Serializes a rateio item as codes and values only, with no embedded related objects, under
 * upper-case wire names. COD_RATEIO_ITEM is a nullable int, COD_RATEIO is a non-null Guid, and
 * every other link is a nullable Guid.
 */
using SolvoRa.Application.Dtos.Talhao;
using SolvoRa.Domain.Enumerators;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.TabelasRateio;

public class RateioItemOnlineReturnDto : BaseReturnDto
{
    [JsonPropertyName("COD_RATEIO_ITEM")]
    public int? CodRateioItem { get; set; }

    [JsonPropertyName("COD_RATEIO")]
    public Guid CodRateio { get; set; }

    [JsonPropertyName("COD_TALHAO")]
    public Guid? CodTalhao { get; set; }

    [JsonPropertyName("COD_SAFRA")]
    public Guid? CodSafra { get; set; }

    /// <summary>
    /// NuQuantidade and VlrUnitario are non-nullable decimals, so a payload that omits them
    /// deserializes to 0, not null.
    /// </summary>
    [JsonPropertyName("NU_QUANTIDADE")]
    public decimal NuQuantidade { get; set; }

    [JsonPropertyName("VLR_UNITARIO")]
    public decimal VlrUnitario { get; set; }

    [JsonPropertyName("DAT_REFERENCIA")]
    public DateTime DatReferencia { get; set; }

    [JsonPropertyName("COD_FIP_AREA")]
    public Guid? CodFipArea { get; set; }

    [JsonPropertyName("COD_TALHAO_CULTURA")]
    public Guid? CodTalhaoCultura { get; set; }
    [JsonPropertyName("DSC_OBSERVACAO")]
    public string DscObservacao { get; set; }
}
