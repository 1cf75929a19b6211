/*
 * Category record on top of the BaseDto audit fields, with explicit upper-case keys. A missing
 * COD_PRIORIDADE stays null, while a missing COD_CATEGORIA becomes 0.
 */
#nullable disable

using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos;

public class CategoriaDto : BaseDto
{
    #region Propriedades

    [JsonPropertyName("COD_CATEGORIA")]
    public int COD_CATEGORIA
    {
        get; set;
    }
    [JsonPropertyName("DSC_CATEGORIA")]
    public string DSC_CATEGORIA
    {
        get; set;
    }
    [JsonPropertyName("COD_PRIORIDADE")]
    public int? COD_PRIORIDADE
    {
        get; set;
    }
    #endregion
}
