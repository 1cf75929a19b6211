/*
 * Carries one culture's planting details inside a talhao create request. Each property is pinned
 * by JsonPropertyName to its own upper-case key, so a naming policy cannot rename it.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Talhao;

public class CreateTalhaoCultura_Dto
{
    [JsonPropertyName("COD_CULTURA")]
    public Guid? COD_CULTURA { get; set; }

    [JsonPropertyName("DAT_ATIVACAO")]
    public DateTime DAT_ATIVACAO { get; set; }

    /// <summary>
    /// Starts as an empty string, so it is null only when the JSON sends null explicitly.
    /// </summary>
    [JsonPropertyName("VARIEDADE_CLONE")]
    public string VARIEDADE_CLONE { get; set; } = string.Empty;

    [JsonPropertyName("NU_ESPACAMENTO_LINHA")]
    public decimal? NU_ESPACAMENTO_LINHA { get; set; }

    [JsonPropertyName("NU_ESPACAMENTO_COLUNA")]
    public decimal? NU_ESPACAMENTO_COLUNA { get; set; }

    [JsonPropertyName("NU_QTD_PLANTAS")]
    public int? NU_QTD_PLANTAS { get; set; }

    [JsonPropertyName("VIDA_UTIL")]
    public decimal? VIDA_UTIL { get; set; }

    [JsonPropertyName("VLR_CUSTO_FORMACAO")]
    public decimal? VLR_CUSTO_FORMACAO { get; set; }
}
