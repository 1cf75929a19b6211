/*
 * Gives a Grupo's integer code under CD_GRUPO, its name, its optional CO_CONTA_REZOLVE and
 * CO_CATEGORIA strings, and a nullable active flag that carries no converter.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Common
{
    public class GrupoReturnDto : BaseReturnDto
    {
        [JsonPropertyName("CD_GRUPO")]  public int CodGrupo { get; set; }
        [JsonPropertyName("NM_GRUPO")]  public string NmGrupo { get; set; }
        [JsonPropertyName("CO_CONTA_REZOLVE")] public string? CoContaRezolve { get; set; }
        [JsonPropertyName("ST_ATIVO")]  public bool? StAtivo { get; set; }
        [JsonPropertyName("CO_CATEGORIA")]  public string? CoCategoria { get; set; }
    }
}
