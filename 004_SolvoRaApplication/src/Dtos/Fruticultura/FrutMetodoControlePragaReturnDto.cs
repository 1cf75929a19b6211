/*
 * Output shape for the pest-control-to-method link: both keys plus optional nested method and pest
 * control objects, serialized under the input link's upper-case names.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Fruticultura;

public class FrutMetodoControlePragaReturnDto : BaseReturnDto
{
    [JsonPropertyName("COD_FRUT_METODO_CONTROLE_PRAGA")]
    public int? CodFrutMetodoControlePraga { get; set; }

    [JsonPropertyName("COD_FRUT_METODO")]
    public Guid CodFrutMetodo { get; set; }

    [JsonPropertyName("COD_FRUT_CONTROLE_PRAGA")]
    public Guid CodFrutControlePraga { get; set; }

    [JsonPropertyName("FRUT_METODO")]
    public FrutMetodoReturnDto? FrutMetodo { get; set; }

    [JsonPropertyName("FRUT_CONTROLE_PRAGA")]
    public FrutControlePragaReturnDto? FrutControlePraga { get; set; }
}
