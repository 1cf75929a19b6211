/*
 * Update payload identical in shape to the sheep category create request.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.AnimalCategoriaOvinoCorte;

public class UpdateAnimalCategoriaOvinoCorteDto : CreateAnimalCategoriaOvinoCorteDto
{
}
