using System.Text.Json.Serialization;
using SolvoRa.Application.Dtos.ProdutivoBovinoCorte;

namespace SolvoRa.Application.Dtos.AnimalMovimentacaoCorte;

/// <summary>
/// Carries only the fields of RequestBase.
/// </summary>
public class CreateAnimalMovimentacaoCorteDto : SolvoRa.Application.Requests.RequestBase
{
}
