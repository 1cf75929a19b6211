/*
 * Describes a COD_SEMEN entry tied to the animal COD_ANIMAL, with a FLG_SEXADO flag and that
 * animal's own fields nested under ANIMAL.
 */
using System.Text.Json.Serialization;
using Newtonsoft.Json;

namespace SolvoRa.Application.Dtos.Animal;

public class CreateSemenDto
{
    [JsonPropertyName("COD_SEMEN")]
    public int? COD_SEMEN { get; set; }
    [JsonPropertyName("COD_ANIMAL")]
    public Guid COD_ANIMAL { get; set; }
    [JsonPropertyName("FLG_SEXADO")]
    public bool FLG_SEXADO { get; set; } = false;
    /// <summary>
    /// Set to null! only to quiet the compiler, so ANIMAL stays null until the payload fills it.
    /// </summary>
    [JsonPropertyName("ANIMAL")]
    public AnimalSemenDto ANIMAL { get; set; } = null!;
}

/// <summary>
/// COD_TIPO_USO is the only non-nullable Guid here, so an absent key leaves its default value
/// instead of null.
/// </summary>
public class AnimalSemenDto
{
    [JsonPropertyName("NM_ANIMAL")]
    public string NM_ANIMAL { get; set; } = default!;
    [JsonPropertyName("COD_RACA")]
    public Guid? COD_RACA { get; set; } = default!;
    [JsonPropertyName("COD_CATEGORIA_ANIMAL")]
    public Guid? COD_CATEGORIA_ANIMAL { get; set; }
    [JsonPropertyName("COD_TIPO_USO")]
    public Guid COD_TIPO_USO { get; set; }
    [JsonPropertyName("COD_PROPRIEDADE")]
    public Guid? COD_PROPRIEDADE { get; set; }
    [JsonPropertyName("FLG_SEXO")]
    public string? FLG_SEXO { get; set; } = default!;
    [JsonPropertyName("COD_ESPECIE")]
    public Guid? COD_ESPECIE { get; set; } = default!;
}
