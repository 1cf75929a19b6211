using SolvoRa.Application.Requests;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite;

/// <summary>
/// Carries only what RequestBase defines; it adds no fields of its own.
/// </summary>
public class UpdateOvLeiteRacaDto : RequestBase
{
}
