/*
 * Gives a Categoria's integer code, its description and an optional priority code under upper-case
 * JSON keys.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Common
{
    public class CategoriaReturnDto : BaseReturnDto
    {
        [JsonPropertyName("COD_CATEGORIA")] public int CodCategoria { get; set; }
        [JsonPropertyName("DSC_CATEGORIA")] public string DscCategoria { get; set; }
        [JsonPropertyName("COD_PRIORIDADE")] public int? CodPrioridade { get; set; }
    }
}
