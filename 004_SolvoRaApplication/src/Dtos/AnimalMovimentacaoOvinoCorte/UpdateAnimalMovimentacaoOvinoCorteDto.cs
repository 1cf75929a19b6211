/*
 * Update payload with exactly the fields of the create request.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.AnimalMovimentacaoOvinoCorte;

public class UpdateAnimalMovimentacaoOvinoCorteDto : CreateAnimalMovimentacaoOvinoCorteDto
{
    // herda
}
