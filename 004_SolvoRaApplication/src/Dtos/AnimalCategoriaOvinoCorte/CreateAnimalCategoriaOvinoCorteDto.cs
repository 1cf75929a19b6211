using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.AnimalCategoriaOvinoCorte;

/// <summary>
/// Sheep category request: its name and the sex flag held as a string.
/// </summary>
public class CreateAnimalCategoriaOvinoCorteDto : SolvoRa.Application.Requests.RequestBase
{
    [JsonPropertyName("NM_CATEGORIA")]
    public string NM_CATEGORIA { get; set; }

    [JsonPropertyName("FLG_SEXO")]
    public string FLG_SEXO { get; set; }
}
