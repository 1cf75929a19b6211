/*
 * Returns a function-type code and description under CD_/DS_ keys.
 */
using System.Text.Json.Serialization;
namespace SolvoRa.Application.Dtos.Common;

public class TipoFuncaoReturnDto : BaseReturnDto
{
    [JsonPropertyName("CD_TIPO_FUNCAO")]
    public int CodTipoFuncao { get; set; }

    [JsonPropertyName("DS_TIPO_FUNCAO")]
    public string DsTipoFuncao { get; set; }
}
