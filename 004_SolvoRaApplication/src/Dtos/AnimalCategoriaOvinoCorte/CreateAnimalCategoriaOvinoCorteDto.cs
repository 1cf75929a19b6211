using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.AnimalCategoriaOvinoCorte;

/// <summary>
/// Carries only the fields of RequestBase.
/// </summary>
public class CreateAnimalCategoriaOvinoCorteDto : SolvoRa.Application.Requests.RequestBase
{
}
