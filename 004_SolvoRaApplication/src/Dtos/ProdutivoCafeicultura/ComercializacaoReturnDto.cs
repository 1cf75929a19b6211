/*
 * Response shape for a sale, with Guid foreign keys paired with nested return DTOs for safra,
 * talhao and coffee type, plus lot, volume, unit value and two dates under upper-case JSON keys.
 */
using SolvoRa.Application.Dtos.Safra;
using SolvoRa.Application.Dtos.Talhao;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.ProdutivoCafeicultura;

public class ComercializacaoReturnDto : BaseReturnDto
{
    [JsonPropertyName("COD_COMERCIALIZACAO")]
    public int? CodComercializacao { get; set; }

    /// <summary>
    /// Non-nullable here, so a sale always carries a safra Guid, which is Guid.Empty when unset,
    /// and the nested Safra is not marked optional.
    /// </summary>
    [JsonPropertyName("COD_SAFRA")]
    public Guid CodSafra { get; set; }

    [JsonPropertyName("SAFRA")]
    public SafraReturnDto Safra { get; set; }

    [JsonPropertyName("COD_TALHAO")]
    public Guid CodTalhao { get; set; }

    [JsonPropertyName("TALHAO")]
    public TalhaoReturnDto Talhao { get; set; }

    [JsonPropertyName("COD_TIPO_CAFE")]
    public Guid CodTipoCafe { get; set; }

    [JsonPropertyName("TIPO_CAFE")]
    public TipoCafeReturnDto TipoCafe { get; set; }

    [JsonPropertyName("LOTE_CAFE")]
    public string LoteCafe { get; set; }

    [JsonPropertyName("NU_VOLUME_CAFE")]
    public decimal NuVolumeCafe { get; set; }

    [JsonPropertyName("VLR_UNITARIO")]
    public decimal VlrUnitario { get; set; }

    [JsonPropertyName("DAT_COLHEITA")]
    public DateTime DatColheita { get; set; }

    [JsonPropertyName("DAT_VENDA")]
    public DateTime DatVenda { get; set; }
}
