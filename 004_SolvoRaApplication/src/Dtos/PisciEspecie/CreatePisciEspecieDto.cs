using System.Text.Json.Serialization;
using SolvoRa.Application.Requests;

namespace SolvoRa.Application.Dtos.PisciEspecie;

/// <summary>
/// Adds no fields; everything comes from RequestBase.
/// </summary>
public class CreatePisciEspecieDto : RequestBase
{
}
