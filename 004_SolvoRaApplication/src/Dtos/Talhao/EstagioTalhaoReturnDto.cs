/*
 * Pascal-case properties map to upper-case JSON keys; the code stays an int? as in
 * EstagioTalhaoDto.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Talhao;

public class EstagioTalhaoReturnDto : BaseDto
{
    [JsonPropertyName("COD_ESTAGIO_TALHAO")]
    public int? CodEstagioTalhao { get; set; }

    [JsonPropertyName("NM_ESTAGIO_TALHAO")]
    public string NmEstagioTalhao { get; set; }
}
