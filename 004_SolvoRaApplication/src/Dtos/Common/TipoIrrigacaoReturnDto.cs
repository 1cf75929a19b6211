/*
 * Irrigation-type code and name. It extends BaseDto, not BaseReturnDto like the sibling return
 * types.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Common;

public class TipoIrrigacaoReturnDto: BaseDto
{
    [JsonPropertyName("COD_TIPO_IRRIGACAO")]
    public int? CodTipoIrrigacao { get; set; }

    [JsonPropertyName("NM_TIPO_IRRIGACAO")]
    public string NmTipoIrrigacao { get; set; }
}
