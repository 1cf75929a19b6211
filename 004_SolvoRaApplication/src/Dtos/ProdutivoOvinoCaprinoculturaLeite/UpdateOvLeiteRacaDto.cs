using SolvoRa.Application.Requests;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite;

/// <summary>
/// Carries the fields of its create DTO.
/// </summary>
public class UpdateOvLeiteRacaDto : CreateOvLeiteRacaDto
{
}
