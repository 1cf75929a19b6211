/*
 * Links two items. The Guid keys COD_ITEM_PRINCIPAL and COD_ITEM each sit beside an optional
 * nested ItemReturnDto for the same role, which is filled only when the producer embeds it.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Common;

public class ItemDetalheReturnDto : BaseReturnDto
{
    [JsonPropertyName("COD_ITEM_DETALHE")]
    public int? CodItemDetalhe { get; set; }
    [JsonPropertyName("COD_ITEM_PRINCIPAL")]
    public Guid CodItemPrincipal { get; set; }

    [JsonPropertyName("ITEM_PRINCIPAL")]
    public ItemReturnDto ItemPrincipal { get; set; }

    [JsonPropertyName("COD_ITEM")]
    public Guid CodItem { get; set; }

    [JsonPropertyName("ITEM")]
    public ItemReturnDto Item { get; set; }
}
