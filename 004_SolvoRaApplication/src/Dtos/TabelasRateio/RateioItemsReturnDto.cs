/*
 * Serializes a rateio item in which each Guid link can carry its embedded return DTO: RATEIO,
 * TALHAO, SAFRA, FIP_AREA and TALHAO_CULTURA. Each code and its object are independent properties,
 * and nothing here keeps them in step. COD_RATEIO_ITEM is a nullable int and COD_RATEIO is a
 * non-null Guid.
 */
using SolvoRa.Application.Dtos.Fip;
using SolvoRa.Application.Dtos.Safra;
using SolvoRa.Application.Dtos.Talhao;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.TabelasRateio;

public class RateioItemsReturnDto : BaseReturnDto
{
    [JsonPropertyName("COD_RATEIO_ITEM")]
    public int? CodRateioItem { get; set; }

    [JsonPropertyName("COD_RATEIO")]
    public Guid CodRateio { get; set; }

    [JsonPropertyName("RATEIO")]
    public RateioReturnDto Rateio { get; set; }

    [JsonPropertyName("COD_TALHAO")]
    public Guid? CodTalhao { get; set; }

    [JsonPropertyName("TALHAO")]
    public TalhaoReturnDto Talhao { get; set; }

    /// <summary>
    /// NuQuantidade and VlrUnitario default to 0 when absent, never null.
    /// </summary>
    [JsonPropertyName("NU_QUANTIDADE")]
    public decimal NuQuantidade { get; set; }

    [JsonPropertyName("VLR_UNITARIO")]
    public decimal VlrUnitario { get; set; }

    [JsonPropertyName("DAT_REFERENCIA")]
    public DateTime DatReferencia { get; set; }

    [JsonPropertyName("COD_SAFRA")]
    public Guid? CodSafra { get; set; }

    [JsonPropertyName("SAFRA")]
    public SafraReturnDto Safra { get; set; }

    [JsonPropertyName("COD_FIP_AREA")]
    public Guid? CodFipArea { get; set; }

    [JsonPropertyName("FIP_AREA")]
    public FipAreaReturnDto FipArea { get; set; }

    [JsonPropertyName("COD_TALHAO_CULTURA")]
    public Guid? CodTalhaoCultura { get; set; }

    [JsonPropertyName("TALHAO_CULTURA")]
    public TalhaoCulturaReturnDto TalhaoCultura { get; set; }

    [JsonPropertyName("DSC_OBSERVACAO")]
    public string DscObservacao { get; set; }
}
