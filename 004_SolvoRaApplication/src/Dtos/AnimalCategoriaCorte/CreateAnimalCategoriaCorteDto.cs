using System.Text.Json.Serialization;
using SolvoRa.Application.Requests;

namespace SolvoRa.Application.Dtos.AnimalCategoriaCorte;

/// <summary>
/// Carries only the fields of RequestBase.
/// </summary>
public class CreateAnimalCategoriaCorteDto : RequestBase
{
    // Todos campos dos pais
}
