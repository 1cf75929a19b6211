using System.Text.Json.Serialization;
using SolvoRa.Application.Requests;

namespace SolvoRa.Application.Dtos.AnimalCategoriaCorte;

/// <summary>
/// The category's name and sex, besides the fields of RequestBase.
/// </summary>
public class CreateAnimalCategoriaCorteDto : RequestBase
{
    [JsonPropertyName("NM_CATEGORIA")]
    public string NmCategoria { get; set; } = default!;

    [JsonPropertyName("FLG_SEXO")]
    public string FlgSexo { get; set; } = default!;
}
