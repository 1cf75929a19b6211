/*
 * Returns a column-type code and name under CD_ prefixed keys.
 */
using System.Text.Json.Serialization;
namespace SolvoRa.Application.Dtos.Common;

public class TipoColunaReturnDto : BaseReturnDto
{
    [JsonPropertyName("CD_TIPO_COLUNA")]
    public int CodTipoColuna { get; set; }

    [JsonPropertyName("NM_TIPO_COLUNA")]
    public string NmTipoColuna { get; set; }
}
